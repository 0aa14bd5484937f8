/*
 * Gives a fixed-size 25 by 23 button that shows the View icon stretched over its face and never
 * shows text. The Size and Text setters discard what they are given and reapply the fixed size and
 * empty text.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using LanmeRel.Core.Resources;
namespace LanmeRel.Windows.Forms
{
    public class SearchFormulaBasisButton : Button
    {
        private IContainer components;
        private Size mySize;

        public SearchFormulaBasisButton()
        {
            InitializeComponent();
            // mySize must be filled before Size is set, since the Size setter applies mySize and
            // would otherwise use 0 by 0.
            mySize.Width = 25;
            mySize.Height = 23;
            Size = mySize;
            this.BackgroundImage = CoreIcons.View.ToBitmap();
            this.BackgroundImageLayout = ImageLayout.Stretch;
            Text = "";
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new Container();
        }
        public new Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                base.Size = mySize;
            }
        }
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = "";
            }
        }        
    }
}
