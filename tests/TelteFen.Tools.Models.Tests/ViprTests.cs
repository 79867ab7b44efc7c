/*
 * Tests the VIPR model classes. It covers how FindingSelection chooses and strips its code to
 * build Detail, how ComponentSystems falls back to its header id and generates a guid, how vUser
 * adds credentials, how Photo raises an event on each change to its modifications, and the default
 * ink color of PhotoTransformation. Each test builds its own objects.
 */
using System.Drawing;
using TelteFen.Tools.VIPR;

namespace TelteFen.Tools.Models.Tests
{
    public class ViprTests
    {
        [Fact]
        public void FindingSelectionPrefersNewCodeAndCleansIt()
        {
            // With a non-empty new code, Code uses it over the old one. CodeCleaned drops the
            // pipes ("B|2|7" becomes "B27"), and Detail is "cleaned code: description".
            var finding = new FindingSelection("f-1", "A|1", "B|2|7", "Roof leak", "", "Y", "Y", 1, 2, 3, "F1");

            Assert.Equal("B|2|7", finding.Code);
            Assert.Equal("B27", finding.CodeCleaned);
            Assert.Equal("B27: Roof leak", finding.Detail);

            // This overload has no new code, so Code falls back to the old "A|1" and Detail begins
            // with "A1".
            var oldOnly = new FindingSelection("f-2", "A|1", "Gutter", "", "Y", "Y", 1, 2, 3, "f2");
            Assert.Equal("A|1", oldOnly.Code);
            Assert.Equal("A1: Gutter", oldOnly.Detail);
        }

        [Fact]
        public void DetailOfOtherEntryTypesIsTheDescriptionAlone()
        {
            Assert.Equal("Roof leak", new FindingSelection("f-1", "A1", "Roof leak", "", "Y", "Y", 1, 2, 3, "C").Detail);
            // An object with no description gives an empty Detail, not null.
            Assert.Equal("", new FindingSelection { Code_OLD = "A1", EntryType = "N" }.Detail);
        }

        [Fact]
        public void ComponentReportHeaderFallsBackToHeaderAndGuidIsMade()
        {
            // A nonzero last argument is kept as the report header id.
            var own = new ComponentSystems("cs-1", "cbRoof", "Roof", 1, 4, "Roof covering", 9);
            Assert.Equal(9, own.ReportHeaderID);

            // A zero id falls back to the header id argument (4), and an empty guid string causes
            // a new valid Guid to be made.
            var unset = new ComponentSystems("", "cbGutter", "Gutters", 2, 4, "Gutters", 0);
            Assert.Equal(4, unset.ReportHeaderID);
            Assert.True(Guid.TryParse(unset.CS_Guid, out _));
            Assert.Equal("cs-1", own.CS_Guid);

            // The fallback also applies on read after the id is set to zero later.
            own.ReportHeaderID = 0;
            Assert.Equal(4, own.ReportHeaderID);
        }

        [Fact]
        public void UserDisplayNameAddsCredentialsOnlyWhenGiven()
        {
            // Credentials are appended after a comma only when non-empty.
            Assert.Equal("Ann Lee, ACI", new vUser("u-1", "Ann", "Lee", "HI-1234", "Active", "", "", "AL", "ACI").DisplayName);
            Assert.Equal("Ann Lee", new vUser("u-1", "Ann", "Lee", "HI-1234", "Active", "", "", "AL", "").DisplayName);
        }

        [Fact]
        public void PhotoEditsRaisePhotoModsUpdated()
        {
            var photo = new Photo();
            int raised = 0;
            photo.PhotoMods_Updated += () => raised++;

            // Adding, clearing and replacing the whole list each raise the event once, so the
            // counter steps 1, 2, 3.
            photo.AddModification(new PhotoTransformation("Arrow", 600, 800, Color.Red, 10, 10, 90, 90));
            Assert.Equal((1, 1), (raised, photo.Modifications.Count));

            photo.ClearModifications();
            Assert.Equal((2, 0), (raised, photo.Modifications.Count));

            photo.Modifications = new List<PhotoTransformation> { new("Crop", 600, 800), new("Text", 600, 800, OperationData: "Crack") };
            Assert.Equal((3, 2), (raised, photo.Modifications.Count));
        }

        [Fact]
        public void InkColorReadsEmptyWhenNoneGiven()
        {
            // Without a color argument, InkColor reads Color.Empty.
            Assert.Equal(Color.Empty, new PhotoTransformation("Crop", 600, 800).InkColor);
            Assert.Equal(Color.Red, new PhotoTransformation("Arrow", 600, 800, Color.Red).InkColor);
        }
    }
}
