/*
 * Declares the contract for telling the user things at informational, warning and error level,
 * each with a plain-message and a format-with-arguments overload. It also covers yes/no questions
 * and modal forms, both of which return a DialogResult.
 */
using System;
using System.Windows.Forms;

namespace JSudoku.GUI {
   public interface INotifyUser {
      void Informational(string message);
      void Informational(string format, params object[] args);
      DialogResult YesNoQuestion(MessageBoxDefaultButton defaultButton, string message);
      DialogResult YesNoQuestion(MessageBoxDefaultButton defaultButton, string format, params object[] args);
      void Warning(string message);
      void Warning(string format, params object[] args);
      void Error(string message);
      void Error(string format, params object[] args);
      void Error(Exception exception, string message);
      void Error(Exception exception, string format, params object[] args);
      DialogResult ShowDialog(Form form);
   }
}
