/*
 * Base class for user notifications. The message methods format their text with the current
 * culture when given a format string, then funnel into ShowMessageBox. ShowMessageBox picks the
 * icon, caption and buttons from the message kind and adds right-to-left options for cultures that
 * need them. The actual display is left to InternalShowMessageBox and InternalShowDialog, which
 * subclasses supply, so a subclass decides only how a box or form is shown.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace JSudoku.GUI
{
	/// <summary>
	/// Abstract class for the different possible forms of notifying the user.
	/// </summary>
	public abstract class NotifyUser : INotifyUser
	{
		private delegate DialogResult ShowMessageBoxDelegate(string caption, MessageBoxButtons messageButtons, MessageBoxDefaultButton defaultButton, MessageBoxIcon messageBoxIcon, MessageBoxOptions messageBoxOptions, string text);
        private delegate DialogResult ShowDialogDelegate(Form form);

		protected abstract DialogResult InternalShowMessageBox(String caption, MessageBoxButtons messageButtons, MessageBoxDefaultButton defaultButton, MessageBoxIcon messageBoxIcon, MessageBoxOptions messageBoxOptions, String text);
        protected abstract DialogResult InternalShowDialog(Form form);

        /// <summary>
        /// The zero value of the flags enum, meaning no extra options.
        /// </summary>
        private const MessageBoxOptions NoMessageBoxOptions = (MessageBoxOptions)0;

        protected NotifyUser()
        {
        }


		private enum MessageBoxType
		{
			Informational,
			Warning,
			Error,
			YesNoQuestion,
		}

        private static MessageBoxOptions GetRightToLeftMessageBoxOptions()
        {
            MessageBoxOptions messageBoxOptions;
            if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
            {
                // Right-to-left cultures get right alignment and RTL reading together; other
                // cultures get no flags.
                messageBoxOptions = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;                                       
            }
            else
            {
                messageBoxOptions = NoMessageBoxOptions;
            }
            return messageBoxOptions;
        }

		private DialogResult ShowMessageBox(MessageBoxType type, string text, MessageBoxDefaultButton defaultButton)
		{
			MessageBoxIcon messageBoxIcon;
			// OK is the default; only YesNoQuestion switches to Yes and No buttons.
			MessageBoxButtons messageButtons = MessageBoxButtons.OK;
			string messageBoxCaption;
			MessageBoxOptions messageBoxOptions;

			switch(type)
			{
				case MessageBoxType.Informational:
					messageBoxIcon = MessageBoxIcon.Asterisk;
					messageBoxCaption = "Information";
					break;
				case MessageBoxType.Warning:
					messageBoxIcon = MessageBoxIcon.Warning;
					messageBoxCaption = "Warning";
					break;
				case MessageBoxType.Error:
					messageBoxIcon = MessageBoxIcon.Error;
					messageBoxCaption = "Error";                    
					break;
				case MessageBoxType.YesNoQuestion:
					messageBoxIcon = MessageBoxIcon.Question;
					messageBoxCaption = "Question";
					messageButtons = MessageBoxButtons.YesNo;
					break;
                // Fallback for values outside the four named kinds.
                default:
                    messageBoxIcon = MessageBoxIcon.Information;
                    messageBoxCaption = "Unknown message box";
                    break;
			}
			
            // The culture is read at display time, so a culture change is picked up by the next
            // box.
            messageBoxOptions = GetRightToLeftMessageBoxOptions();                    
			// The argument order here differs from MessageBox.Show, so implementations must map
			// each argument by name.
			return InternalShowMessageBox(messageBoxCaption, messageButtons, defaultButton, messageBoxIcon, messageBoxOptions, text);
		}

		#region INotifyUser Members

		public void Informational(string message)
		{
			// Single-button boxes default to Button1.
			ShowMessageBox(MessageBoxType.Informational, message, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// Format overloads format with CultureInfo.CurrentCulture, then defer to the plain-message
		/// overload.
		/// </summary>
		public void Informational(string format, params object[] args)
		{
			Informational(string.Format(CultureInfo.CurrentCulture, format, args));
		}

		public void Warning(string message)
		{
			ShowMessageBox(MessageBoxType.Warning, message, MessageBoxDefaultButton.Button1);
		}

		public void Warning(string format, params object[] args)
		{
			Warning(string.Format(CultureInfo.CurrentCulture, format, args));
		}

		public void Error(string message)
		{
			ShowMessageBox(MessageBoxType.Error, message, MessageBoxDefaultButton.Button1);
		}

		public void Error(string format, params object[] args)
		{
			Error(string.Format(CultureInfo.CurrentCulture, format, args));
		}

		public DialogResult YesNoQuestion(MessageBoxDefaultButton defaultButton, string message)
		{
            // A Yes/No box has only two buttons, so Button3 and any other value are rejected.
            if (defaultButton != MessageBoxDefaultButton.Button1 && defaultButton != MessageBoxDefaultButton.Button2)
			{
                throw new ArgumentOutOfRangeException("defaultButton", "is neither button1 or button2");
			}

            return ShowMessageBox(MessageBoxType.YesNoQuestion, message, defaultButton);
		}

		public DialogResult YesNoQuestion(MessageBoxDefaultButton defaultButton, string format, params object[] args)
		{
			return YesNoQuestion(defaultButton, string.Format(CultureInfo.CurrentCulture, format, args));
		}

		public void Error(Exception exception, string message)
		{
			// Checked first because the message below reads exception.Message.
			if (exception == null)
				throw new ArgumentNullException("exception");

			// Example: the message "Load failed" with exception text "Access denied" shows "Load
			// failed - Access denied" as an error.
			Error(string.Format(CultureInfo.CurrentCulture, "{0} - {1}", message, exception.Message));
		}

		public void Error(Exception exception, string format, params object[] args)
		{
			Error(exception, string.Format(CultureInfo.CurrentCulture, format, args));
		}

        public DialogResult ShowDialog(Form form)
        {
            // Null is rejected here so subclasses need not check for it.
            if (form == null)
                throw new ArgumentNullException("form");

            return InternalShowDialog(form);
        }


		#endregion
	}
}
