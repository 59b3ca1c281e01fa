namespace JSudoku.Engine {

    using System;
    using System.Diagnostics;
    using System.Net;
    using System.Net.Mail;
    using System.Collections.Generic;

    internal static class Utils {
        /// <summary>
        /// Open url into default browser
        /// </summary>
        /// <param name="url"></param>
        public static void LaunchURL(string url) {
            try {
                Process.Start(url);
            } catch (System.ComponentModel.Win32Exception) {
                // Mono no longer hands a URL to the desktop's opener
                Process.Start("xdg-open", "\"" + url + "\"");
            }
        }

        /// <summary>
        /// Send mail to client
        /// </summary>
        /// <param name="toMail"></param>
        /// <param name="body"></param>
        public static void SendMail(string toMail, String fileToAttach, String subject, String body) {
            Properties.Settings settings = Properties.Settings.Default;
            SmtpClient client =
                new SmtpClient(settings.SmtpHost, settings.SmtpPort);
            client.EnableSsl = settings.SmtpEnableSsl;
            client.DeliveryMethod = SmtpDeliveryMethod.Network;
            client.Credentials =
                new NetworkCredential(settings.SmtpUserName, settings.SmtpPassword);
            MailAddress from = new MailAddress("author@puzzles.example", "Puzzle Mailer");
            MailAddress to = new MailAddress(toMail);
            MailMessage msg = new MailMessage(from, to);
            msg.Attachments.Add(new Attachment(fileToAttach));
            msg.Subject = subject;
            msg.Body = body;
            try {
                client.Send(msg);
            } finally {
                msg.Attachments.Dispose(); // Mono's MailMessage.Dispose leaves the attached file open
                msg.Dispose();
                client.Dispose();
            }
        }

        /// <summary>
        /// Test if a value is between lower andus bounds
        /// </summary>
        /// <param name="value"></param>
        /// <param name="lowerBound"></param>
        /// <param name="upperBound"></param>
        /// <returns></returns>
        public static bool Inside(int value, int lowerBound, int upperBound) {
            return (value >= lowerBound) && (value <= upperBound);
        }

        /// <summary>
        /// for testing sudoku constraints - all different condition. 
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public static bool AllDifferent(IList<int> values) {
            // All missing value versus all differences
            if (values.Count != 9) {
                return false;
            }
            bool[] appears = new bool[10];
            // all different
            foreach (int value in values) {
                if (appears[value])
                    return false;
                appears[value] = true;
            }
            return true;
        }


        /// <summary>
        /// Difference of lists. T could be int
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static IList<T> Minus<T>(IList<T> a, IList<T> b) {
            IList<T> newList = new List<T>();
            foreach (T value in a) {
                if (!b.Contains(value)) {
                    newList.Add(value);
                }
            }
            return newList;
        }

        /// <summary>
        /// Union of lists. T could be int
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static IList<T> Union<T>(IList<T> a, IList<T> b) {
            IList<T> newList = new List<T>(a);
            foreach (T value in b) {
                if (!newList.Contains(value)) {
                    newList.Add(value);
                }
            }
            return newList;
        }
    }
}
