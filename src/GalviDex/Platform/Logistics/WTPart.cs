/*
 * Holds one current-site part record and the id it was last loaded by. Load by id inserts the
 * record when it does not exist yet. LoadUNr and LoadUID search by other keys, replace CurrentPart
 * only on a match and clear the remembered id otherwise. The query helpers build WTActions
 * filtered by this part's ID to list its actions or to sum Debit.
 */
using System.Collections.Generic;
using System.Linq;
using GalviDex.Base;
using GalviDex.Platform.WTEntities;

namespace GalviDex.Platform.Logistics
{
    public class WTPart
    {
        public ActionPart CurrentPart;
        private int? id;

        public WTPart()
        {
            CurrentPart = new ActionPart(null)
            {
                WTDP = WTApplication.WTDP
            };
        }

        /// <summary>
        /// A null or 0 argument reuses the remembered id, and the method throws if none is
        /// remembered: Load(5) followed by Load() reloads 5. The record is inserted when
        /// Exists(true) reports it missing.
        /// </summary>
        public void Load(int? _id = null)
        {
            if ((_id == null || _id == 0) && id == null)
                throw new WTWrongArgumentsException(WTLanguage.GetDefaultInstance().GetMsg(186));
            if (_id != null && _id != 0)
                id = _id;

            CurrentPart = new ActionPart(WTApplication.WTDP, Site.CurrentNr, (int)id);
            if (!CurrentPart.Exists(true))
                CurrentPart.DBInsert();
            CurrentPart.Loaded = true;
        }

        public bool Loaded()
        {
            return CurrentPart != null && CurrentPart.Loaded;
        }

        /// <summary>
        /// On a miss CurrentPart stays as it was but id becomes null, so a following argument-less
        /// Load throws; on a match id takes the part's PartID.
        /// </summary>
        public bool LoadUNr(int UNr)
        {
            var tmpPart = new ActionPart(WTApplication.WTDP, Site.CurrentNr)
            {
                UNr = UNr
            };
            var found = tmpPart.LoadByUNr();
            if (found)
            {
                CurrentPart = tmpPart;
                id = CurrentPart.PartID;
                return true;
            }
            else
            {
                id = null;
                return false;
            }
        }

        /// <summary>
        /// Same flow as LoadUNr, but on a match id takes the part's ID.
        /// </summary>
        public bool LoadUID(string UID)
        {
            var tmpPart = new ActionPart(WTApplication.WTDP, Site.CurrentNr)
            {
                UID = UID
            };
            var found = tmpPart.LoadByUID();
            if (found)
            {
                CurrentPart = tmpPart;
                id = CurrentPart.ID;
                return true;
            }
            else
            {
                id = null;
                return false;
            }
        }

        /// <summary>
        /// Results keep WTActions' default sort order; GetLastSimilarAction takes the last of them,
        /// or null when none match.
        /// </summary>
        public IEnumerable<ActionBase> GetLastSimilarActions(int actionTypeNr)
        {
            var actions = new WTActions();
            actions.ConditionAdd("PartID = " + CurrentPart.ID);
            actions.ConditionAdd("ActionTypeNr = " + actionTypeNr);
            actions.Load();
            return actions.ToArray();
        }

        public ActionBase GetLastSimilarAction(int actionTypeNr)
        {
            return GetLastSimilarActions(actionTypeNr).LastOrDefault();
        }

        /// <summary>
        /// Sums Debit over this part's actions with type number 3 or 12 and state 2; Sum loads
        /// lazily and returns 0 when nothing matches.
        /// </summary>
        public int Ordered()
        {
            var actions = new WTActions();
            actions.ConditionAdd($"(ActionTypeNr = {3} OR " +
                $"ActionTypeNr = {12})");
            actions.ConditionAdd("Actions.PartID = " + CurrentPart.ID);
            actions.ConditionAdd("Actions.State = " + 2);
            return actions.Sum("Debit");
        }
    }
}
