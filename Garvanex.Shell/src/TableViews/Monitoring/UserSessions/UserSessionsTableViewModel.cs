/*
 * Builds the rows of the user sessions table. It loads users and resources, fetches session
 * statuses, drops device connections and pairs each remaining session with its user. It returns
 * the rows sorted by item type, then by title.
 */
using CentralServer;
using Garvanex.Data;
using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Shell.Views.TableViews.Monitoring.UserSessions
{
    /// <summary>
    /// Табличная модель для информации о пользовательских сессиях
    /// </summary>
    public class UserSessionsTableViewModel : MonitoringResourceTableViewModel<UserSessionsResourceTableItem>
    {
        #region Constructors

        /// <summary>
        /// Создает новый экземпляр табличной модели для информации о пользовательских сессиях
        /// </summary>
        public UserSessionsTableViewModel()
        {
            UpdateFilters();
        }

        #endregion

        #region Overrided methods

        public override IList<UserSessionsResourceTableItem> GetResourceData()
        {
            var dataSet 
                = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes>
                {
                    CSObjectTypes.User,
                    CSObjectTypes.Resource
                });
            
            // A null data set yields null instead of an empty list, so callers must handle null
            // separately.
            if (dataSet == null)
            {
                return null;
            }
            
            var users = dataSet.GetEntityMap<User>();
            var resources = dataSet.GetEntityMap<Resource>();

            var items = new List<UserSessionsResourceTableItem>();

            var userSessions 
                = Globals.CurrentSession.DataManager.Do(x => x.GetUserSessionStatus());
            
            // When there are no session statuses, the method still returns an empty, non-null
            // list.
            if (userSessions != null)
            {
                foreach (var userSesion 
                    in userSessions.Where(x => x.ConnectionType != UserConnectionTypes.Device))
                {
                    User user;
                    // An unknown user id becomes a placeholder user with the default title. In
                    // organization mode user stays null instead, and the check below skips that
                    // session.
                    if (!users.TryGetValue(userSesion.UserId, out user)
                        && !Globals.CurrentSession.IsOrganizationMode)
                    {
                        user = new User
                        {
                            Id = userSesion.UserId,
                            Title = Properties.Resources.User_Title_Default,
                        };
                    }

                    if (user != null)
                    {
                        var item = new UserSessionsResourceTableItem(user, userSesion, resources);
                        items.Add(item);
                    }
                }
            }

            // Sorting runs after the list is built, so placeholder users sort by the default
            // title.
            return items
                .OrderBy(x => x.ItemType).ThenBy(x => x.Title)
                .ToList()
            ;
        }

        #endregion
    }
}
