/*
 * Shows a modal yes/no prompt with translated title and button captions and the caller's message
 * in a read-only memo. The constructor itself calls ShowDialog, so creating the form blocks until
 * Yes, No, Enter or Escape sets DialogResult, which the caller then reads.
 */
namespace SybeTo.Forms
{
    public partial class frm_message_yes_no : DevExpress.XtraEditors.XtraForm
    {
        public frm_message_yes_no(string msg)
        {
            InitializeComponent();
            this.TopMost = true;
            mmo_message.Text = msg;
            
            
            this.DialogResult = System.Windows.Forms.DialogResult.None;

            DisplayLanguage();

            btn_yes.Focus();
            this.ActiveControl = btn_yes;

            // Must stay last: ShowDialog blocks here, so all setup has to happen before it.
            this.ShowDialog();
        }

        private void DisplayLanguage()
        {
            // A lookup that matches its key, ignoring case, falls back to the key's own spelling;
            // any other translation is shown upper-cased.
            string txt_message = Global.Languages.GetValue("Do you want to print the summoned sale?").ToUpper();
            if(txt_message == "DO YOU WANT TO PRINT THE SUMMONED SALE?"){
                txt_message = "Do you want to print the summoned sale?";
            }
            string txt_yes = Global.Languages.GetValue("Yes").ToUpper();
            if(txt_yes == "YES"){
                txt_yes = "Yes";
            }
            string txt_no = Global.Languages.GetValue("No").ToUpper();
            if(txt_no == "NO"){
                txt_no = "No";
            }
            

            lbl_message.Text = txt_message;
            btn_yes.Text = txt_yes;
            btn_no.Text = txt_no;
        }

        private void btn_yes_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
        }

        private void btn_no_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.No;
        }

        private void frm_message_yes_no_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {

        }

        private void frm_message_yes_no_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // KeyPreview is on, so Enter (13) and Escape reach here whichever button has focus;
            // setting DialogResult closes the modal form.
            if (e.KeyChar == 13)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            }
            else if (e.KeyChar == (char)System.Windows.Forms.Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.No;
            }
        }
    }
}
