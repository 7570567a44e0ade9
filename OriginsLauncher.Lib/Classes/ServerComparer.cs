/*
 * Orders servers for the grid by a column name and a sort direction. Text and number columns
 * compare in natural order when ascending and in reverse order when descending. Players sort by
 * current count, then by maximum. The boolean columns put true first when ascending. Unknown
 * column names fall back to the server name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace OriginsLauncher.Lib.Classes
{
    public class ServerComparer : IComparer<Server>
    {
        #region Fields
        private readonly SortOrder sortOrder;
        private readonly String memberName = String.Empty;
        #endregion
        #region Default IComparer Members
        public ServerComparer(String strMemberName, SortOrder sortingOrder)
        {
            memberName = strMemberName;
            sortOrder = sortingOrder;
        }

        public int Compare(Server server1, Server server2)
        {
            // If a comparison throws, the error is logged and 1 is returned.
            int compareResult = 1;
            try
            {
                switch (memberName)
                {
                    case "ServerName":
                        // Descending swaps the operands instead of negating the result.
                        compareResult = sortOrder == SortOrder.Ascending ? server1.ServerName.CompareTo(server2.ServerName) : server2.ServerName.CompareTo(server1.ServerName);
                        break;
                    case "Difficulty":
                        compareResult = sortOrder == SortOrder.Ascending ? server1.Difficulty.CompareTo(server2.Difficulty) : server2.Difficulty.CompareTo(server1.Difficulty);
                        break;
                    case "Ping":
                        // This uses the Ping property, so unmeasured servers compare as 999 and go
                        // to the end when ascending.
                        compareResult = sortOrder == SortOrder.Ascending ? server1.Ping.CompareTo(server2.Ping) : server2.Ping.CompareTo(server1.Ping);
                        break;
                    // Both column names sort the same way.
                    case "Players":
                    case "PlayersListButton":
                        // Players text is "current/max". For example, 12/50 against 12/40 ties on
                        // 12, then 40 is lower than 50, so ascending puts 12/40 first.
                        String[] pl1 = server1.Players.Split('/');
                        int p1_cur = Convert.ToInt32(pl1[0]);
                        int p1_max = Convert.ToInt32(pl1[1]);

                        String[] pl2 = server2.Players.Split('/');
                        int p2_cur = Convert.ToInt32(pl2[0]);
                        int p2_max = Convert.ToInt32(pl2[1]);

                        if (sortOrder == SortOrder.Ascending)
                        {
                            compareResult = p1_cur.CompareTo(p2_cur);
                            if (compareResult == 0)
                                compareResult = p1_max.CompareTo(p2_max);

                        }
                        else
                        {
                            compareResult = p2_cur.CompareTo(p1_cur);
                            if (compareResult == 0)
                                compareResult = p2_max.CompareTo(p1_max);
                        }
                        break;
                    case "Whitelist":
                        // In ascending order the operands are swapped, so false.CompareTo(true)
                        // gives -1 and a whitelisted server1 sorts before a server2 without one.
                        // Password and Favorite follow the same pattern.
                        compareResult = sortOrder == SortOrder.Ascending ? server2.Whitelist.CompareTo(server1.Whitelist) : server1.Whitelist.CompareTo(server2.Whitelist);
                        break;
                    case "Password":
                        compareResult = sortOrder == SortOrder.Ascending ? server2.ServerPassword.CompareTo(server1.ServerPassword) : server1.ServerPassword.CompareTo(server2.ServerPassword);
                        break;
                    case "Favorite":
                        compareResult = sortOrder == SortOrder.Ascending ? server2.Favorite.CompareTo(server1.Favorite) : server1.Favorite.CompareTo(server2.Favorite);
                        break;
                    case "IPPort":
                        compareResult = sortOrder == SortOrder.Ascending ? server1.IPPort.CompareTo(server2.IPPort) : server2.IPPort.CompareTo(server1.IPPort);
                        break;
                    default:
                        compareResult = sortOrder == SortOrder.Ascending ? server1.ServerName.CompareTo(server2.ServerName) : server2.ServerName.CompareTo(server1.ServerName);
                        break;
                }                
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "ServerComparer.Compare");
            }
            return compareResult;
        }
        #endregion
    }
}
