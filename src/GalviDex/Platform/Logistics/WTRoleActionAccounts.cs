/*
 * Builds the filter that selects the role-action-account rows the current user may use, and loads
 * them. The constructor decides whether the sending account is at the current site. The
 * current-site filter goes on that side's account alias, the licensed-sites filter on the other,
 * and a role condition limits rows to the user's roles. Allows loads the list with the combined
 * WHERE and ORDER BY and reports whether any row matched. FirstItemID and GetFirstItem read the
 * first loaded row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalviDex.Base;
using GalviDex.Platform.WTEntities;

namespace GalviDex.Platform.Logistics
{
    public class WTRoleActionAccounts
    {
        public RoleActionAccountList CurrentRoleActionAccountList { get; } =
            new RoleActionAccountList(WTApplication.WTDP);

        private readonly List<string> mConditions;

        /// <summary>
        /// 0 or a negative number counts as the current site. A sending account at site 2 while the
        /// current site is 1 puts the current-site filter on to_acc. and the licensed-sites filter
        /// on frm_acc.
        /// </summary>
        public WTRoleActionAccounts(int AccountFrom_Nr = 0)
        {
            var TransactionFromCurrentSite = true;
            if (AccountFrom_Nr > 0)
            {
                var accountFromSiteNr = Account.GetSiteNr(AccountFrom_Nr);
                TransactionFromCurrentSite = Site.CurrentNr == accountFromSiteNr;
            }

            mConditions = new List<string>();
            ConditionAdd_CurrentSite(TransactionFromCurrentSite);
            ConditionAdd_LicencedSites(TransactionFromCurrentSite);
            ConditionAdd_RolesByUser();
        }

        private void ConditionAdd_LicencedSites(bool TransactionFromCurrentSite)
        {
            var siteCondition = (TransactionFromCurrentSite ? "to_acc." : "frm_acc.") + Site.LicensedSitesSqlWhere();
            mConditions.Add(siteCondition);
        }

        private void ConditionAdd_CurrentSite(bool TransactionFromCurrentSite)
        {
            var siteCondition = (TransactionFromCurrentSite ? "frm_acc." : "to_acc.") + Site.CurrentSiteSQLWhere();
            mConditions.Add(siteCondition);
        }

        public void ConditionAdd(string Condition)
        {
            // Conditions containing "%%" are dropped without notice.
            if (!Condition.Contains("%%")) mConditions.Add(Condition);
        }

        private void ConditionAdd_RolesByUser()
        {
            // Roles 3 and 7 give "(UserRoleId=3 OR UserRoleId=7)".
            var AppUserRolesCondition = WTTechApplication.appUser.AppUserRoles.Count > 0
                ? string.Join(" OR ", WTTechApplication.appUser.AppUserRoles.Select(role=>$"UserRoleId={role.UserRoleId}"))
                : "(UserRoleId =-1)"; // only administrator allows logistics without UserRole
            mConditions.Add($"({AppUserRolesCondition})");
        }

        public LogisticsSortOrder OrderBy { get; set; }

        /// <summary>
        /// Returns only the WHERE and ORDER BY text, used as the list's Filter; unlike WTActions,
        /// other sort values add no ORDER BY.
        /// </summary>
        public string SQL()
        {
            var SQLWhere = " WHERE " + string.Join(" AND ", mConditions.Select(c => $"({c})").ToArray());
            
            string SQLOrder = string.Empty;
            switch (OrderBy)
            {
                case LogisticsSortOrder.ID:
                    SQLOrder = " Order by RoleActionAccounts.Nr";
                    break;
                case LogisticsSortOrder.Caption:
                    SQLOrder = " Order by RoleActionAccounts.Caption";
                    break;
            }

            return SQLWhere + SQLOrder;
        }

        public bool Allows()
        {
            return Load();
        }

        /// <summary>
        /// The list is reloaded on every call, so Allows always reflects the current conditions and
        /// sort order.
        /// </summary>
        private bool Load()
        {
            CurrentRoleActionAccountList.Filter = SQL();
            CurrentRoleActionAccountList.Load();
            return CurrentRoleActionAccountList.Any();
        }

        /// <summary>
        /// Null when nothing is loaded or nothing matched, so it is meaningful only after Allows.
        /// </summary>
        public int? FirstItemID =>
            CurrentRoleActionAccountList.Count != 0 ? Convert.ToInt32(CurrentRoleActionAccountList[0].Nr) : (int?) null;

        /// <summary>
        /// Each call builds and loads a new WTRoleActionAccount for the first row.
        /// </summary>
        public WTRoleActionAccount GetFirstItem()
        {
            return CurrentRoleActionAccountList.Count != 0
                ? WTRoleActionAccount.GetLoadedInstance(FirstItemID)
                : null;
        }

        /// <summary>
        /// Shows the loaded row count and the conditions joined by " &amp;&amp; ".
        /// </summary>
        public override string ToString() =>
            $"{GetType().Name}({CurrentRoleActionAccountList.Count}): {string.Join(" && ", mConditions.ToArray())}";
    }
}
