/*
 * Queries actions joined to their accounts and records part stock movements as actions. An
 * instance collects WHERE conditions, starting with the current-site filter. Load then builds a
 * SELECT from Limit, those conditions and OrderBy, and fills the underlying action list, which the
 * indexer and enumerator expose. The static TransStart and TransEnd insert an action and adjust
 * the part's Available and Stock by the amounts DeltaAvailable and DeltaStock derive from the
 * action type. They may then call TransDone, which loads every action sharing a TID at the current
 * site and marks them Done.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using GalviDex.Base;
using GalviDex.Platform.WTEntities;

namespace GalviDex.Platform.Logistics
{
    public class WTActions : IEnumerable<ActionBase>
    {
        static readonly Logger log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Filled only by Load; Loaded, Empty, Sum and the enumerator all read from this list.
        /// </summary>
        private readonly ActionList actionList;
        /// <summary>
        /// Each entry is wrapped in parentheses and ANDed into the WHERE clause; the current-site
        /// filter is re-added after every clear, so the list is never empty.
        /// </summary>
        private readonly List<string> mConditions;
        /// <summary>
        /// Column of Actions joined to Accounts.Nr, fixed by the constructor's direction, so the
        /// joined Accounts row is either the sending or the receiving account.
        /// </summary>
        private readonly string AccountField;
        /// <summary>
        /// Zero adds no TOP clause; 5 yields "SELECT TOP 5 Actions.* ...".
        /// </summary>
        public int Limit;

        public WTActions(ActionDirection actionDirection = ActionDirection.FromAccount)
        {
            actionList = new ActionList(WTApplication.WTDP);
            mConditions = new List<string>();
            ConditionAdd_CurrentSite();
            AccountField = actionDirection == ActionDirection.FromAccount
                ? "AccountNrFrom"
                : "AccountNrTo";
        }

        public ActionBase this[int i] => actionList[i];
        /// <summary>
        /// The cast relies on ActionList's enumerator also being an IEnumerator&lt;ActionBase&gt;.
        /// </summary>
        public IEnumerator<ActionBase> GetEnumerator() => (IEnumerator<ActionBase>)actionList.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public LogisticsSortOrder OrderBy { private get; set; }

        private void ConditionAdd_CurrentSite() => mConditions.Add(Site.CurrentSiteSQLWhere());
        public void ConditionAdd(string Condition) => mConditions.Add(Condition);

        /// <summary>
        /// Resetting Loaded makes Empty report true and makes the next Sum reload with the new
        /// conditions.
        /// </summary>
        public void ConditionsRemoveAll()
        {
            mConditions.Clear();
            ConditionAdd_CurrentSite();
            if (actionList != null)
                actionList.Loaded = false;
        }

        /// <summary>
        /// Example with Limit 10, the default direction and an added "TID=7": SELECT TOP 10
        /// Actions.* FROM Actions INNER JOIN Accounts ON Actions.AccountNrFrom=Accounts.Nr WHERE
        /// (site filter) AND (TID=7) ORDER BY Actions.DateStart.
        /// </summary>
        private string SQL =>
            "SELECT" + SQL_Limit + 
            " Actions.* FROM Actions INNER JOIN Accounts" +
            " ON Actions." + AccountField + "=Accounts.Nr" +
            SQL_Where + SQL_Order;

        private string SQL_Limit => Limit == 0 ? "" : $" TOP {Limit}";
        private string SQL_Where => " WHERE " + string.Join(" AND ", mConditions.Select(c => $"({c})"));

        private string SQL_Order
        {
            get
            {
                // Any value other than ID or Caption sorts by start date.
                return OrderBy switch
                {
                    LogisticsSortOrder.ID => " ORDER BY Actions.Nr",
                    LogisticsSortOrder.Caption => " ORDER BY Actions.Text",
                    _ => " ORDER BY Actions.DateStart"
                };
            }
        }

        /// <summary>
        /// The SQL is rebuilt on every call, so conditions, Limit and OrderBy changed since the
        /// last load take effect; unlike Sum, this reloads even when already loaded.
        /// </summary>
        public void Load()
        {
            actionList.Select = SQL;
            actionList.Load();
        }

        private bool Loaded => actionList.Loaded;
        /// <summary>
        /// Also true before the first Load.
        /// </summary>
        public bool Empty => !Loaded || actionList.Count == 0;

        /// <summary>
        /// Loads only if not yet loaded, then reads the named property from each action by
        /// reflection-style lookup and converts it to int; Debit values 2, 5 and 0 give 7.
        /// </summary>
        public int Sum(string fieldName)
        {
            if (!Loaded) Load();
            return Empty ? 0 : actionList.Sum(action => Convert.ToInt32(action.GetPropertyValue(fieldName)));
        }

        /// <summary>
        /// Accepts only the listed action types and returns null on any other. The ordered amount
        /// equals value for Purchase and Service and is 0 otherwise. A null price falls back to the
        /// part's price. The action is inserted before the part is changed, and a non-Planned
        /// action is completed immediately.
        /// </summary>
        public static ActionBase TransStart(WTRoleActionAccount wtRAA, ActionPart part, int value, string text,
            WTActionStates actionState = WTActionStates.Active, float? price = null, int? addressNr = null, string partMID = null)
        {
            var currentRAA = wtRAA.CurrentRoleActionAccount;
            if (!currentRAA.ActionType.IsOneOf(WTActionTypes.Issue, WTActionTypes.Purchase, WTActionTypes.IncreaseInventory,
                WTActionTypes.ReduceInventory, WTActionTypes.Transfer, WTActionTypes.Pass, WTActionTypes.Scrap, WTActionTypes.Service))
            {
                WTForms.ShowInfoMessageBox("Invalid ActionType");
                return null;
            }

            int orderedAmount = currentRAA.ActionType.IsOneOf(WTActionTypes.Purchase,
                WTActionTypes.Service) ? value : 0;

            if (part.State != DataRowState.Unchanged) part.FillData();
            var newAction = ActionBase.GetNewInstance(currentRAA.AccountNrFrom, currentRAA.AccountNrTo, addressNr,
                null, part, actionState, null, currentRAA.ActionType, text, value, orderedAmount, partMID);

            // Nothing has been written yet, so returning here leaves the part untouched.
            if (newAction == null) return null;
            newAction.Price = price ?? part.Price;
            newAction.DBInsert();

            var atSite = Account.GetSiteNr(currentRAA.AccountNrTo);
            var fromSite = Account.GetSiteNr(currentRAA.AccountNrFrom);

            // Used only for the PSUsed decision below; the deltas use the action's own
            // IsSiteToSite check.
            var isSite2Site = atSite != fromSite;
            var deltaStock = DeltaStock(newAction);
            // Issue of 4: Available -4, Stock 0. Receive 4: both +4. Site-to-site Transfer of 4:
            // both -4 here and +4 on the destination part below.
            var deltaAvailable = DeltaAvailable(newAction);

            part.Available += deltaAvailable;
            part.Stock += deltaStock;

            // PSUsed is set unless the action reduces inventory, scraps, or is a transfer between
            // different sites.
            if (!currentRAA.ActionType.IsOneOf(WTActionTypes.ReduceInventory, WTActionTypes.Scrap) &&
                    !(currentRAA.ActionType == WTActionTypes.Transfer && isSite2Site)
                )
                part.PSUsed = true;
            part.DBUpdate();

            if (currentRAA.ActionType == WTActionTypes.Transfer)
            {
                // The destination site's part is created from this part when missing, then
                // receives the negated deltas; when both deltas are 0, only PSUsed changes there.
                var atSitePart = part.GetPart().GetSitePart(atSite) ??
                                 part.GetPart().CreateNewSitePart(part, atSite);
                atSitePart.Available -= deltaAvailable;
                atSitePart.Stock -= deltaStock;
                atSitePart.PSUsed = true;
                atSitePart.DBUpdate();
            }

            // TransDone with its default ignoreZeroBalance marks every action of this TID Done
            // without checking any balance.
            if (newAction.ActionState != WTActionStates.Planned) TransDone(newAction.TID);
            return newAction;
        }

        /// <summary>
        /// Accepts Purchase, Return and Receive only. Purchase requires a source action with Value
        /// 0, creates no action and returns null. Return and Receive insert a new action. A
        /// non-free source then has its Debit reduced by value, and the source TID is closed only
        /// once its balance reaches zero.
        /// </summary>
        public static ActionBase TransEnd(WTRoleActionAccount wtRoleActionAccount, ActionBase srcAction, ActionPart part,
            int value = 0, string text ="")
        {
            ActionBase newAction = null;
            var currentRAA = wtRoleActionAccount.CurrentRoleActionAccount;
            part.FillData();
            // A null source counts as not free.
            var srcActionFree = srcAction != null && srcAction.Value == 0;
            switch (currentRAA.ActionType)
            {
                case WTActionTypes.Purchase: // purchase
                    if (!srcActionFree)
                    {
                        WTForms.ShowInfoMessageBox("Invalid ActionType: " + currentRAA.ActionType);
                        return null;
                    }
                    break;
                case WTActionTypes.Return:
                case WTActionTypes.Receive:
                    // Address and commission are copied from the source action when one is given.
                    newAction = ActionBase.GetNewInstance(currentRAA.AccountNrFrom, currentRAA.AccountNrTo,
                        srcAction?.AddressNr, srcAction, part, WTActionStates.Active, null, currentRAA.ActionType,
                        text, value);
                    newAction.CommissionNr = srcAction?.CommissionNr;
                    newAction.DBInsert();
                    // Without a source the new action completes itself; with a source, completion
                    // is decided by the balance check at the end.
                    if (srcAction == null) TransDone(newAction.TID);
                    break;
                default:
                    WTForms.ShowInfoMessageBox("Invalid ActionType: " + currentRAA.ActionType);
                    return null;
            }

            if (srcAction != null) part.Price = srcAction.Price;
            
            // Reaching here with a non-free source means Return or Receive, so newAction is set;
            // e.g. source Debit 10 and value 4 leaves Debit 6.
            if (!srcActionFree)
            {
                if (srcAction != null)
                {
                    srcAction.Debit -= value;
                    srcAction.DBUpdate();
                }

                part.Available += DeltaAvailable(newAction);
                part.Stock += DeltaStock(newAction);
            }

            part.PSUsed = true;
            part.DBUpdate();
            // ignoreZeroBalance false: the TID is marked Done only when its actions balance to
            // zero.
            if (srcAction != null) TransDone(srcAction.TID, false);
            return newAction;
        }

        /// <summary>
        /// Change to a part's Available count; types not listed, such as Purchase, Scrap, Pass and
        /// Service, give 0.
        /// </summary>
        private static int DeltaAvailable(ActionBase action)
        {
            switch (action.ActionType)
            {
                case WTActionTypes.Return:
                case WTActionTypes.Receive:
                case WTActionTypes.IncreaseInventory:
                    return action.Value;
                case WTActionTypes.Issue:
                case WTActionTypes.ReduceInventory:
                    return -action.Value;
                case WTActionTypes.Transfer when action.IsSiteToSite():
                    return -action.Value;
            }

            return 0;
        }

        /// <summary>
        /// Change to a part's physical Stock; unlike DeltaAvailable, Return and Issue give 0 while
        /// Scrap subtracts.
        /// </summary>
        private static int DeltaStock(ActionBase action)
        {
            switch (action.ActionType)
            {
                case WTActionTypes.Receive:
                case WTActionTypes.IncreaseInventory:
                    return action.Value;
                case WTActionTypes.ReduceInventory:
                case WTActionTypes.Scrap:
                    return -action.Value;
                case WTActionTypes.Transfer when action.IsSiteToSite():
                    return -action.Value;
            }

            return 0;
        }

        /// <summary>
        /// Loads the actions with this TID through the current-site filter. When the balance is
        /// checked, Purchase counts as -Value and every other type counts as its DeltaAvailable.
        /// Purchase 10 plus Receive 6 and Receive 4 gives 0, so all three are closed. Purchase 10
        /// plus Receive 6 gives -4, so nothing changes.
        /// </summary>
        public static void TransDone(int actionTID, bool ignoreZeroBalance = true)
        {
            var actions = new WTActions();
            actions.ConditionAdd("TID=" + actionTID);
            actions.Load();

            if (!ignoreZeroBalance)
            {
                var balance = actions.actionList.Sum(action => action.ActionType == WTActionTypes.Purchase
                    ? -action.Value
                    : DeltaAvailable(action));
                if (balance != 0) return;
            }

            // Done
            foreach (ActionBase action in actions.actionList)
            {
                // Each action gets the same Done state and current time, saved by its own update.
                action.ActionState = WTActionStates.Done;
                action.DateEnd = DateTime.Now;
                action.DBUpdate();
            }
        }

        public static void FixExtraDeliveryActions(WTDataProvider wtdp)
        {
            // The account number comes first from the sending account of the first
            // role-action-account row with type number 8 at the current site. Failing that, it
            // comes from the first column of an Accounts row with type number 4 there. If both
            // lookups return null, nothing is executed.
            var extLevNr = wtdp.GetScalar<int?>(
                "SELECT TOP 1 AccountNrFrom FROM RoleActionAccounts INNER JOIN Accounts ON RoleActionAccounts.AccountNrFrom=Accounts.Nr \r\n                    WHERE ActionTypeNr = " +
                $"{8} AND Accounts.SiteNr = {Site.CurrentNr};");
            var extSupNr = extLevNr ?? wtdp.GetScalar<int?>(
                $"SELECT TOP 1 * FROM Accounts WHERE AccountTypeNr = {4} AND Accounts.SiteNr = {Site.CurrentNr};");

            if (extSupNr == null) return;

            // The provider builds the update from the numbers 3 and 8 and the found account; it is
            // logged at debug level before it runs.
            string query = wtdp.GetQuery.U_FixExtraDeliveryActions(3, 
                8, extSupNr.Value);
            log.Debug($"Fixing wrong extra delivery actions using query:\n{query}");
            wtdp.ExecuteNonQuery(query);
        }
    }
}
