using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Garvanex.D2D;
using Garvanex.D2D.ExclusionGrid;
using Garvanex.Shell.Helpers.Rendering;
using Garvanex.Shell.Views.DetailViews.Channel;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>The motion exclusion grid page, joined to its grid editor as MotionExclusionGridView joins them.</summary>
    public class MotionExclusionGridTests
    {
        private class GridPanel : Panel
        {
            public void Press(int x, int y) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
            public void Drag(int x, int y) { OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, y, 0)); }
            public void Release(int x, int y) { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
        }

        private static ExclusionGridData AllWatched(int width, int height)
        {
            var data = new ExclusionGridData { GridSize = new SharpDX.Size2(width, height) };
            for (var y = 0; y < height; y++)
                for (var x = 0; x < width; x++)
                    data.Items.Add(new GridCell(new SharpDX.Rectangle(x, y, 1, 1), data));
            return data;
        }

        [Fact]
        public void CellsPaintedExcludedAreHandedOverOnApply()
        {
            ExclusionGridData applied = null;
            var viewModel = new MotionExclusionGridViewModel(null, data => { applied = data; return true; })
            {
                ExclusionGridData = AllWatched(4, 3)
            };
            using (var panel = new GridPanel { Width = 160, Height = 120 })
            {
                var controller = new ExclusionGridController(new WfUiEventSource(panel));
                controller.SetData(viewModel.ExclusionGridData);
                controller.ClientRect = new Rect(0, 0, 160, 120);
                controller.DataUpdated += (s, e) => viewModel.SetIsChanged(true);
                Assert.False(viewModel.IsChanged);

                // Press on the top-left cell and drag along the top row: the whole row becomes excluded.
                panel.Press(10, 10);
                panel.Drag(150, 10);
                panel.Release(150, 10);

                Assert.True(viewModel.IsChanged);
                Assert.True(viewModel.ApplyChanges());
                Assert.False(viewModel.IsChanged);
                Assert.Same(viewModel.ExclusionGridData, applied);
                var excluded = applied.Items.Where(x => x.IsExcluded).Select(x => x.Cell.Y).ToList();
                Assert.Equal(new[] { 0, 0, 0, 0 }, excluded);

                // A second press on an excluded cell watches it again.
                panel.Press(50, 10);
                panel.Release(50, 10);
                Assert.Equal(3, applied.Items.Count(x => x.IsExcluded));
            }
        }

        /// <summary>
        /// The grid dialog's video source as MotionDetectorDetailViewModel connects it: a connect the video engine
        /// refuses with an exception returns an error code, which the page shows as a warning.
        /// </summary>
        [Fact]
        public void AVideoConnectRefusedWithAnExceptionReturnsAnError()
        {
            using (var source = new VideoSource())
                Assert.NotEqual(Quanelin.WellKnownErrors.Success,
                                source.Connect(string.Empty, "admin", "admin", 1, Quanelin.SubstreamMode.High));
        }
    }
}
