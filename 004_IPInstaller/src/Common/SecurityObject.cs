/*
 * Holds security settings (HTTPS data, a user list and 802.1X entries) and finds users in Users by
 * linear search; when indexes or IDs repeat, the first match wins.
 */
using System;
using System.Collections.Generic;

namespace IP_Installer.Common
{
    class SecurityObject
    {
        public HttpInfoData SSL { get; set; } = new HttpInfoData();

        public List<UsersData> Users = new List<UsersData>();

        public Dictionary<string, Common.Data802Dot1x> Data802Dot1xList { get; set; } = new Dictionary<string, Data802Dot1x>();
        public Data802Dot1x Data802Dot1x { get; set; } = new Data802Dot1x();


        /// <summary>
        /// Returns null when no user has idx; HasUserIndex below does the same search and returns a
        /// bool.
        /// </summary>
        public UsersData GetUserByIndex(int idx)
        {
            foreach (var v in Users)
            {
                if (v.Index == idx)
                {
                    return v;
                }
            }
            return null;
        }
        public bool HasUserIndex(int idx)
        {
            foreach (var v in Users)
            {
                if (v.Index == idx)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the Index of the first user whose UserID equals userID exactly, or -1 when none
        /// does; a user whose UserID is null throws.
        /// </summary>
        public int getUserIdIndex(string userID)
        {
            foreach (var v in Users)
            {
                if (v.UserID.Equals(userID))
                {
                    return v.Index;
                }
            }
            return -1;
        }
    }
}
