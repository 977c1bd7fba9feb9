/*
 * Lets the user pick the interface language by clicking one of two flag pictures. Each click
 * handler stores its language code in _selectedLang and closes the form, so the caller reads
 * SelectedLang after the dialog returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MarkdownEditLogic;

namespace InformationManagerWin
{
    /// <summary>
    /// Dialog for choosing the user interface language.
    /// </summary>
    public class LanguageSelectionDlg : System.Windows.Forms.Form
    {
        private Container components = null;
        private PictureBox pictureGerman;
        private PictureBox pictureEnglish;
        private Label labelEnglish;
        private Label labelGerman;

        public LanguageSelectionDlg()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Starts as English, so closing the window without clicking a picture leaves English, or
        /// whatever the caller set beforehand, as the result.
        /// </summary>
        private string _selectedLang = Consts.LANG_EN;
        public string SelectedLang
        {
            get { return _selectedLang; }
            set { _selectedLang = value; }
        }


        private void pictureGerman_Click(object sender, EventArgs e)
        {
            _selectedLang = Consts.LANG_DE;
            // No DialogResult is set before closing, so a modal ShowDialog call returns Cancel
            // even after a choice; the choice is known only through SelectedLang.
            Close();
        }

        private void pictureEnglish_Click(object sender, EventArgs e)
        {
            _selectedLang = Consts.LANG_EN;
            Close();
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if ( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LanguageSelectionDlg));
            this.pictureGerman = new PictureBox();
            this.pictureEnglish = new PictureBox();
            this.labelEnglish = new Label();
            this.labelGerman = new Label();
            ((ISupportInitialize)(this.pictureGerman)).BeginInit();
            ((ISupportInitialize)(this.pictureEnglish)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureGerman
            // 
            this.pictureGerman.Cursor = Cursors.Hand;
            this.pictureGerman.Image = (Image)resources.GetObject("pictureGerman.Image");
            this.pictureGerman.Location = new Point(177, 12);
            this.pictureGerman.Name = "pictureGerman";
            this.pictureGerman.Size = new Size(141, 98);
            this.pictureGerman.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureGerman.TabIndex = 0;
            this.pictureGerman.TabStop = false;
            this.pictureGerman.Click += new EventHandler(this.pictureGerman_Click);
            // 
            // pictureEnglish
            // 
            this.pictureEnglish.Cursor = Cursors.Hand;
            this.pictureEnglish.Image = (Image)resources.GetObject("pictureEnglish.Image");
            this.pictureEnglish.Location = new Point(24, 12);
            this.pictureEnglish.Name = "pictureEnglish";
            this.pictureEnglish.Size = new Size(127, 98);
            this.pictureEnglish.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureEnglish.TabIndex = 1;
            this.pictureEnglish.TabStop = false;
            this.pictureEnglish.Click += new EventHandler(this.pictureEnglish_Click);
            // 
            // labelEnglish
            // 
            this.labelEnglish.AutoSize = true;
            this.labelEnglish.Location = new Point(67, 113);
            this.labelEnglish.Name = "labelEnglish";
            this.labelEnglish.Size = new Size(41, 13);
            this.labelEnglish.TabIndex = 2;
            this.labelEnglish.Text = "English";
            // 
            // labelGerman
            // 
            this.labelGerman.AutoSize = true;
            this.labelGerman.Location = new Point(226, 113);
            this.labelGerman.Name = "labelGerman";
            this.labelGerman.Size = new Size(47, 13);
            this.labelGerman.TabIndex = 3;
            this.labelGerman.Text = "Deutsch";
            // 
            // LanguageSelectionDlg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(359, 144);
            this.Controls.Add(this.labelGerman);
            this.Controls.Add(this.labelEnglish);
            this.Controls.Add(this.pictureEnglish);
            this.Controls.Add(this.pictureGerman);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanguageSelectionDlg";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Language / Sprache auswählen";
            ((ISupportInitialize)(this.pictureGerman)).EndInit();
            ((ISupportInitialize)(this.pictureEnglish)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
    }
}
