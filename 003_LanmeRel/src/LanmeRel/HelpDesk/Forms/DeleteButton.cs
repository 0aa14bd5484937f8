/*
 * A fixed-size delete button that shows only the stretched delete icon. Its Size and Text
 * properties are replaced so that any assigned size becomes 25 by 23 pixels and any assigned text
 * becomes an empty string.
 */
namespace LanmeRel.HelpDesk.Forms
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using LanmeRel.Core.Resources;

    public class DeleteButton : Button
    {
        private System.ComponentModel.IContainer components = null;
        private System.Drawing.Size mySize;
       
        public DeleteButton()
        {
            InitializeComponent();

            // mySize has to be filled before Size is assigned below, because the Size setter
            // ignores its value and applies mySize; with the default mySize the button would
            // become 0 by 0.
            this.mySize.Width = 25;
            this.mySize.Height = 23;

            this.Size = this.mySize;
            this.BackgroundImage = CoreIcons.Delete.ToBitmap();
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Text = "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        /// <summary>
        /// Because it is declared with new, this hides the base property only when the button is
        /// used through a DeleteButton reference; through a Button or Control reference the base
        /// setter still changes the size.
        /// </summary>
        public new Size Size
        {
            set
            {
                base.Size = this.mySize;
            }
            get
            {
                return base.Size;
            }
        }

        public override string Text
        {
            set
            {
                // Assigned text is always discarded, so no caption is ever drawn over the icon.
                base.Text = "";
            }
            get
            {
                return base.Text;
            }
        }
    }
}
