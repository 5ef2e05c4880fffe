/*
 * Tests that files added to ValidationViewModel are typed by their extension, validated, and end
 * in Succeeded or Failed with a matching Status text. Each test gets its own temporary folder,
 * made in the constructor and removed with its contents in Dispose. It writes exports there with
 * ExportedFiles and pumps the dispatcher with PumpUntil until no file is Pending, and only then
 * asserts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace WatermarkValidator.Tests
{
    public class ValidationViewModelTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "wmv-tests-" + Guid.NewGuid().ToString("N"));

        public ValidationViewModelTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void Added_exports_are_validated_with_progress_and_show_OK()
        {
            string jpeg = Path.Combine(_folder, "export.JPG");
            string avi = Path.Combine(_folder, "export.avi");
            ExportedFiles.WriteJpeg(jpeg, 300 * 1024);
            ExportedFiles.WriteAvi(avi, 1000);

            using (var model = new ValidationViewModel())
            {
                model.AddFile(jpeg);
                model.AddFile(avi);
                var statuses = new List<string>();
                // Only the first file's Status changes are recorded, so the percentages checked
                // below come from the 300 KB picture.
                model.Files[0].PropertyChanged += (s, e) => { if (e.PropertyName == "Status") statuses.Add(model.Files[0].Status); };
                // Right after AddFile, before the dispatcher has been pumped, both files still
                // read Pending.
                Assert.All(model.Files, f => Assert.Equal("Pending", f.Status));

                // PumpUntil gives up after 20000 ms and returns false, so a validation that never
                // finishes fails here instead of hanging the run.
                Assert.True(UiDispatcher.PumpUntil(() => model.Files.All(f => f.State != FileState.Pending)));

                Assert.Equal(FileType.Jpeg, model.Files[0].Type);
                Assert.Equal(FileType.Avi, model.Files[1].Type);
                Assert.All(model.Files, f => Assert.Equal(FileState.Succeeded, f.State));
                Assert.All(model.Files, f => Assert.Equal("OK", f.Status));
                // The 300 KB picture is read in several steps, each shown as a percentage first.
                Assert.Contains(statuses, s => s.EndsWith("%") && s != "100%");
                // The last two recorded statuses must be 100% and then OK, in that order.
                Assert.Equal(new[] { "100%", "OK" }, statuses.Skip(statuses.Count - 2));
            }
        }

        [Fact]
        public void Unreadable_or_wrong_type_files_fail_with_their_reason()
        {
            string missing = Path.Combine(_folder, "gone.jpg");
            // AVI bytes under a .jpeg name: the type comes from the extension, so the JPEG check
            // runs and rejects the content.
            string aviNamedJpeg = Path.Combine(_folder, "video.jpeg");
            // JPEG bytes under a .png name: the extension alone makes the type Unknown, so valid
            // content does not let the file pass.
            string picture = Path.Combine(_folder, "picture.png");
            ExportedFiles.WriteAvi(aviNamedJpeg, 100);
            ExportedFiles.WriteJpeg(picture, 100);

            using (var model = new ValidationViewModel())
            {
                model.AddFile(missing);
                model.AddFile(aviNamedJpeg);
                model.AddFile(picture);

                Assert.True(UiDispatcher.PumpUntil(() => model.Files.All(f => f.State != FileState.Pending)));

                Assert.All(model.Files, f => Assert.Equal(FileState.Failed, f.State));
                Assert.StartsWith("Failed: ", model.Files[0].Status);
                Assert.Contains("gone.jpg", model.Files[0].Status);
                Assert.Equal("Failed: Not a JPEG file", model.Files[1].Status);
                Assert.Equal(FileType.Unknown, model.Files[2].Type);
                Assert.Equal("Failed: Unsupported file type", model.Files[2].Status);
            }
        }

        [Fact]
        public void Dispose_stops_a_running_validation()
        {
            string big = Path.Combine(_folder, "long.avi");
            // A 32 MB frame makes the validation long enough that it can still be running when
            // Dispose is called on the next lines.
            ExportedFiles.WriteAvi(big, 32 * 1024 * 1024);

            // There is no using block here, because Dispose is the step under test and the model
            // is still read afterwards.
            var model = new ValidationViewModel();
            model.AddFile(big);
            model.Dispose();

            Assert.True(UiDispatcher.PumpUntil(() => model.Files[0].State != FileState.Pending));
            Assert.Equal(FileState.Failed, model.Files[0].State);
            Assert.Equal("Failed: Validation cancelled", model.Files[0].Status);
        }

        [Fact]
        public void File_type_comes_from_the_extension_in_any_case()
        {
            Assert.Equal(FileType.Jpeg, FileTypeHelper.GetType(@"C:\export\A.JPEG"));
            Assert.Equal(FileType.Jpeg, FileTypeHelper.GetType("b.jpg"));
            Assert.Equal(FileType.Avi, FileTypeHelper.GetType("c.AVI"));
            Assert.Equal(FileType.Unknown, FileTypeHelper.GetType("d.png"));
            Assert.Equal(FileType.Unknown, FileTypeHelper.GetType("no-extension"));
        }
    }
}
