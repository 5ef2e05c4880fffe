using System.Linq;
using System.Windows;
using CentralServer;
using Garvanex.D2D.LayoutTemplate;
using Garvanex.Shell.Views.DetailViews.LayoutTemplate;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>Editing a layout template through its detail page view model, as LayoutTemplateDetailView joins them.</summary>
    public class LayoutTemplateEditingTests
    {
        /// <summary>
        /// A 2×2 grid in unit coordinates: cell (x, y) has rect (x/2, y/2, 0.5, 0.5).
        /// </summary>
        private static CentralServer.LayoutTemplate TwoByTwo()
        {
            var template = new CentralServer.LayoutTemplate { Id = 7, Title = "Quad", ColumnCount = 2, RowCount = 2 };
            template.SetScreens(new[]
            {
                new LayoutViewPort { Rect = new Rect(0, 0, 0.5, 0.5) },
                new LayoutViewPort { Rect = new Rect(0.5, 0, 0.5, 0.5) },
                new LayoutViewPort { Rect = new Rect(0, 0.5, 0.5, 0.5) },
                new LayoutViewPort { Rect = new Rect(0.5, 0.5, 0.5, 0.5) },
            });
            return template;
        }

        private static LayoutTemplateDetailViewModel Load(out LayoutTemplateController controller)
        {
            controller = new LayoutTemplateController(null);
            var viewModel = new LayoutTemplateDetailViewModel(controller);
            viewModel.Load(TwoByTwo(), null);
            return viewModel;
        }

        [Fact]
        public void MergedViewPortsAreSavedAsOneScreen()
        {
            LayoutTemplateController controller;
            var viewModel = Load(out controller);
            // With nothing selected, merging is not available.
            Assert.False(viewModel.MergeCommand.CanExecute(null));

            // Selects the top row's two cells.
            controller.SetSelection(controller.Data.Viewports.Where(x => x.Cell.Y == 0).ToList());
            Assert.True(viewModel.MergeCommand.CanExecute(null));
            viewModel.MergeCommand.Execute(null);

            var saved = new CentralServer.LayoutTemplate();
            viewModel.Save(saved, new UpdateRequest());
            var screens = saved.GetScreens().Select(x => x.Rect).ToList();
            Assert.Equal(3, screens.Count);
            // Cells (0,0) and (1,0) merge into one full-width, half-height screen (0, 0, 1, 0.5);
            // the two bottom cells stay, so there are 3 screens.
            Assert.Contains(new Rect(0, 0, 1, 0.5), screens);
            Assert.Equal("Quad", saved.Title);
            Assert.True(viewModel.IsChanged);
        }

        [Fact]
        public void UnmergeSplitsTheSelectedViewPortIntoCells()
        {
            LayoutTemplateController controller;
            var viewModel = Load(out controller);
            controller.SetSelection(controller.Data.Viewports.ToList());
            viewModel.MergeCommand.Execute(null);
            // Merging all four cells leaves one viewport covering the whole grid.
            Assert.Single(controller.Data.Viewports);
            Assert.True(viewModel.UnmergeCommand.CanExecute(null));

            viewModel.UnmergeCommand.Execute(null);

            Assert.Equal(4, controller.Data.Viewports.Count());
            // After unmerge, each viewport covers exactly one cell.
            Assert.All(controller.Data.Viewports, x => Assert.Equal(1, x.Cell.Width * x.Cell.Height));
        }

        [Fact]
        public void ASmallerGridDropsTheViewPortsOutsideAndKeepsEveryCellCovered()
        {
            LayoutTemplateController controller;
            var viewModel = Load(out controller);
            // Merges the right column into one viewport that spans both rows.
            controller.SetSelection(controller.Data.Viewports.Where(x => x.Cell.X == 1).ToList());
            viewModel.MergeCommand.Execute(null);

            // At one column, the merged right viewport lies outside and is dropped; the left cells
            // widen to cover the grid, giving (0, y, 1, 0.5).
            viewModel.ColumnCount = 1;

            var saved = new CentralServer.LayoutTemplate();
            viewModel.Save(saved, new UpdateRequest());
            Assert.Equal(1, saved.ColumnCount);
            // Ordered by Y so the comparison does not rest on the order of the saved screens.
            var screens = saved.GetScreens().Select(x => x.Rect).OrderBy(x => x.Y).ToList();
            Assert.Equal(new[] { new Rect(0, 0, 1, 0.5), new Rect(0, 0.5, 1, 0.5) }, screens);
        }
    }
}
