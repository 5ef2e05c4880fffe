// Stand-in for the DevExpress namespace DevExpress.XtraBars.Docking (DevExpress WinForms is not served by any registry).
// The code names this namespace in a using line but calls nothing in it; this internal type makes the namespace exist.

namespace DevExpress.XtraBars.Docking {
	internal static class NamespaceDoc {
	}
}
