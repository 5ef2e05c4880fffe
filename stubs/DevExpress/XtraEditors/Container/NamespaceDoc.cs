// Stand-in for the DevExpress namespace DevExpress.XtraEditors.Container (DevExpress WinForms is not served by any registry).
// The code names this namespace in a using line but calls nothing in it; this internal type makes the namespace exist.

namespace DevExpress.XtraEditors.Container {
	internal static class NamespaceDoc {
	}
}
