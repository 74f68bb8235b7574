using System.Collections.Generic;

namespace SCAN
{
    /// <summary>
    /// The users read from UserInfo.csv. One dictionary, keyed by Uid, is shared by the program.
    /// </summary>
    public class Users
    {
        private static Dictionary<string, User> users = null;

        public static Dictionary<string, User> GetInstance()
        {
            if (users == null)
                users = new Dictionary<string, User>();
            return users;
        }

        public class User
        {
            public string No { get; set; }
            public string Uid { get; set; }
            public string Password { get; set; }
            public string Fullname { get; set; }
            public string Role { get; set; }
        }
    }
}
