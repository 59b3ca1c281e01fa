/*
 * Dialog that mails the current puzzle to a friend. On Send it calls the supplied delegate to get
 * the puzzle file and builds the subject and body from the optional sender name and the solve
 * time. It then passes everything to Utils.SendMail and reports success or failure through a
 * message-box notifier.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Net.Mail;
using JSudoku.Engine;

namespace JSudoku.GUI
{
    public partial class SendMailForm : Form
    {
        private INotifyUser notifyUser;

        /// <summary>
        /// Returns the path of the file to attach; it is called only when Send is pressed, so the
        /// file reflects the puzzle at that moment.
        /// </summary>
        public delegate string GenOriginalPuzzle();
        private GenOriginalPuzzle genOriginalPuzzle;
        /// <summary>
        /// Seconds the sender took to finish the puzzle; zero means it is not finished yet, which
        /// selects the other wording in Body.
        /// </summary>
        private int secondsToEndPuzzle;

        public SendMailForm(GenOriginalPuzzle genOriginalPuzzle, int secondsToEndPuzzle)
        {
            InitializeComponent();

            this.genOriginalPuzzle = genOriginalPuzzle;
            this.notifyUser = new MessageBoxNotifyUser(this);
            this.secondsToEndPuzzle = secondsToEndPuzzle;
        }

        /// <summary>
        /// An empty name field gives a generic subject instead of one that names the sender.
        /// </summary>
        private string Subject
        {
            get
            {
                string name = txtBox_Name.Text;

                if (name =="")
                {
                    return "A friend of yours sent a Sudoku challenge for you";
                }

                return string.Format("{0} sent a Sudoku challenge for you", name);
            }
        }

        private string Body
        {
            get
            {
                string name = txtBox_Name.Text;

                StringBuilder sb = new StringBuilder();

                if (name =="")
                {
                    sb.Append("A friend of yours");
                }
                else
                {
                    sb.Append(string.Format("Your friend {0}", name));
                }

                sb.AppendLine(" was playing JSudoku and decided to send you a puzzle.\n");

                if (secondsToEndPuzzle != 0)
                {
                    sb.AppendLine(string.Format("He/She finished the puzzle in {0} seconds.\nCan you do better?\n\n", secondsToEndPuzzle));
                }
                else
                {
                    sb.AppendLine(string.Format("He/She is still working in the puzzle.\n\n", secondsToEndPuzzle));
                }

                sb.AppendLine("The attached file contains a JSudoku puzzle. You need JSudoku to open it.");
                sb.AppendLine(string.Format("If you don't have it already, you can download the latest version at {0}", AboutBox.programPage));
                sb.AppendLine("");
                sb.AppendLine(string.Format("{0} is freeware but you are welcome to make donations", AboutBox.programName));

                return sb.ToString();
            }
        }

        /// <summary>
        /// The wait cursor is restored in finally on every path. On success the user is told and
        /// the form closes. Any exception, whether from producing the attachment or from sending,
        /// is reported and the dialog stays open so the address can be corrected and Send pressed
        /// again.
        /// </summary>
        private void btn_Send_Click(object sender, EventArgs e)
        {
            try{
                Cursor = Cursors.WaitCursor;

                string destAddress = txtBox_destMail.Text;

                string attachmentFile = genOriginalPuzzle();

                Utils.SendMail(destAddress, attachmentFile, Subject, Body);

                notifyUser.Informational("Mail sucessfully sent");
                Close();
            }
            catch(Exception ex){
                notifyUser.Error(ex, "Error sending mail");
            }
            finally{
                Cursor = Cursors.Default;
            }
        }
    }
}
