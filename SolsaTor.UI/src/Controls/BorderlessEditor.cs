/*
 * Editor subclass that invalidates its own measurement on every text change, so the enclosing
 * layout re-measures it as its content changes.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace SolsaTor.UI.Controls
{
    [Preserve(AllMembers = true)]
    public class BorderlessEditor : Editor
    {
        public BorderlessEditor()
        {
            TextChanged += BorderlessEditor_TextChanged;
        }

        private void BorderlessEditor_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.InvalidateMeasure();
        }
    }
}
