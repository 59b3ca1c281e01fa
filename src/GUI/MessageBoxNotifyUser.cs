using System.Windows.Forms;

namespace JSudoku.GUI
{
	/// <summary>
	/// <see cref="MessageBoxNotifyUser"/> shows the notification to the user in a new window.
	/// You must pass (at construction time) the owner to the MessageBox so that when you
	/// use the form, the MessageBox doesn't disappear. (because it will be active),
	/// </summary>
	public sealed class MessageBoxNotifyUser : NotifyUser
	{
		private IWin32Window owner;

		public MessageBoxNotifyUser(IWin32Window owner)
		{
			this.owner = owner;
		}

		protected override DialogResult InternalShowMessageBox(string caption, 
            MessageBoxButtons messageButtons, MessageBoxDefaultButton defaultButton, MessageBoxIcon messageBoxIcon, MessageBoxOptions messageBoxOptions, string text)
		{
            return MessageBox.Show(owner, text,
				caption, messageButtons, messageBoxIcon, defaultButton, messageBoxOptions);
		}

        protected override DialogResult InternalShowDialog(Form form)
        {
            return form.ShowDialog(owner);
        }
	}
}
