// The users of the stand-in trading server, read from TradingServerUsers.txt beside it; a password change is
// written back to that file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FenbeNor.TradingServer
{
    sealed class User
    {
        public string Id;
        public string Password;
        public string Type;
        public string ProductMap;
        public string Name;
        /// <summary>
        /// Whether the user may use the analytics (MTAS) screens.
        /// </summary>
        public bool Mtas;
        /// <summary>
        /// An investor's details for IPO applications and fund orders (PAN/DP ID-DP account/bank-bank account),
        /// or null.
        /// </summary>
        public string Investor;
        /// Whether the user may route orders (smart order routing); system info tells the terminal.
        /// </summary>
        public bool Sor;
        /// <summary>
        /// An investor whose orders wait for a dealer's approval (accept, reject or assign) before they reach the
        /// market.
        /// </summary>
        public bool Approval;
        /// <summary>
        /// Logons left before the user is locked; a wrong password takes one, a logon resets them.
        /// </summary>
        public int AttemptsLeft = Users.MaxAttempts;
        /// <summary>
        /// The second step of the user's logon (the logon reply's OTPResponseStatus): S a one-time password that
        /// the server writes on its console when asked (OTPGENQ), T the second level password; empty for none.
        /// </summary>
        public string OtpStatus;
        /// <summary>
        /// The six-digit second level password, empty until the user sets it (2LVLOTPC).
        /// </summary>
        public string SecondPassword;

        public bool IsInvestor
        {
            get { return Type == "IN"; }
        }
    }

    sealed class Users
    {
        public const int MaxAttempts = 3;
        readonly string m_File;
        readonly Dictionary<string, User> m_Users = new Dictionary<string, User>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// One user a line: UserID|Password|UserType|ProductMap|Name|MTAS (Y or N, N when absent), then the optional
        /// columns Investor, OTP status, second level password, SOR and Approval (flags Y or N, N when absent); blank
        /// lines and lines starting with # are skipped.
        /// </summary>
        public Users(string File)
        {
            m_File = File;
            foreach (string line in System.IO.File.ReadAllLines(File))
            {
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
                    continue;
                string[] fields = line.Split('|');
                User user = new User { Id = fields[0].Trim().ToUpperInvariant(), Password = fields[1].Trim(), Type = fields[2].Trim(),
                    ProductMap = fields[3].Trim(), Name = fields.Length > 4 ? fields[4].Trim() : fields[0].Trim(),
                    Mtas = fields.Length > 5 && fields[5].Trim().Equals("Y", StringComparison.OrdinalIgnoreCase),
                    Investor = fields.Length > 6 ? fields[6].Trim() : null,
                    OtpStatus = fields.Length > 7 ? fields[7].Trim() : "", SecondPassword = fields.Length > 8 ? fields[8].Trim() : "" };
                user.Sor = fields.Length > 9 && fields[9].Trim().Equals("Y", StringComparison.OrdinalIgnoreCase);
                user.Approval = fields.Length > 10 && fields[10].Trim().Equals("Y", StringComparison.OrdinalIgnoreCase);
                m_Users[user.Id] = user;
            }
        }

        public int Count
        {
            get { return m_Users.Count; }
        }

        public IEnumerable<User> All
        {
            get { return m_Users.Values; }
        }

        public IEnumerable<User> Investors
        {
            get { return m_Users.Values.Where(u => u.IsInvestor); }
        }

        public User Find(string Id)
        {
            User user;
            return Id != null && m_Users.TryGetValue(Id.Trim(), out user) ? user : null;
        }

        /// <summary>
        /// Sets the new password and rewrites the user's line, keeping the other lines as they are.
        /// </summary>
        public void ChangePassword(User User, string NewPassword)
        {
            User.Password = NewPassword;
            Rewrite(User, 1, NewPassword);
        }

        /// <summary>
        /// Sets the second level password and rewrites the user's line as a password change does.
        /// </summary>
        public void ChangeSecondPassword(User User, string NewPassword)
        {
            User.SecondPassword = NewPassword;
            Rewrite(User, 8, NewPassword);
        }

        /// <summary>
        /// Puts the value in the field of that index of the user's line (empty fields are added up to it), keeping
        /// the other lines as they are.
        /// </summary>
        void Rewrite(User User, int Index, string Value)
        {
            List<string> lines = File.ReadAllLines(m_File).ToList();
            for (int i = 0; i < lines.Count; i++)
            {
                List<string> fields = lines[i].Split('|').ToList();
                if (!lines[i].TrimStart().StartsWith("#") && fields.Count > 1 && string.Equals(fields[0].Trim(), User.Id, StringComparison.OrdinalIgnoreCase))
                {
                    while (fields.Count <= Index)
                        fields.Add("");
                    fields[Index] = Value;
                    lines[i] = string.Join("|", fields);
                }
            }
            File.WriteAllLines(m_File, lines);
        }
    }
}
