/*
 * Checks that the core and help-desk resource classes return their expected strings, format
 * strings and images. It then logs on to the demo database and checks that each help-desk business
 * type yields a display name without throwing.
 */
using System;
using System.Drawing;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.Business;
using Xunit;

namespace LanmeRel.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void EachResourceClassReadsAStringAndAnIcon()
        {
            Assert.Equal("Acesso", CoreTexts.Access);
            Assert.Contains("{0}", CoreTexts.RowNotFound);
            Assert.IsType<Icon>(CoreIcons.ApplicationServer);
            Assert.IsType<Bitmap>(CoreIcons.Calendar);
            Assert.Equal("Address", Texts.Address);
            // Worked case: the argument "x.xls" is placed into the format, giving "File x.xls not
            // found".
            Assert.Equal("File x.xls not found", Texts.FileNotFoundFormat("x.xls"));
            Assert.IsType<Icon>(Icons.Agent);
            Assert.IsType<Bitmap>(Icons.logo);
            Assert.IsType<Icon>(LanmeRel.HelpDesk.Properties.Resources.favicon);
        }

        [Fact]
        public void EveryClassesDisplayTextKeyNamesAnExistingText()
        {
            HelpDeskApplication application = DemoDatabase.LogOn();
            foreach (Type type in typeof(HelpDeskApplication).Assembly.GetTypes())
            {
                // With inherit set to false, only types that carry the attribute themselves are
                // checked.
                if (type.IsDefined(typeof(BusinessType), false))
                {
                    Assert.True(Record.Exception(() => PersistentClassInfo.GetDisplayName(type, application)) == null, type.FullName);
                }
            }
        }
    }
}
