using ESTWSpurplanEditor;
using Xunit;

namespace ESTW.Tests
{
    public class EditorUiTests
    {
        /// <summary>
        /// Stands for the Fahrstrassengruppe panel, which is out of the build until Form1 has its
        /// instance members; HelpDialog finds the text by the panel type's name.
        /// </summary>
        private sealed class Fahrstrassengruppe { }

        [Fact]
        public void HelpDialog_ShowsTheTextOfItsPanelAndField()
        {
            using (HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "ExtFahrstrGrpID"))
            {
                string text = dlg.Controls["labelHilfeText"].Text;
                Assert.Contains("Fnnn", text);
                Assert.Contains("Eingabewert fehlt", text);
            }
        }
    }
}
