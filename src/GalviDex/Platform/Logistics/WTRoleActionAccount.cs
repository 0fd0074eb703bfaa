/*
 * Wraps one role-action-account row; instances come only from GetLoadedInstance, which loads the
 * row by number and returns the instance for chaining. The action type's colour is cached and
 * fetched again only when the row's ActionTypeNr changes.
 */
using System;
using GalviDex.Base;
using GalviDex.Platform.WTEntities;

namespace GalviDex.Platform.Logistics
{
    public class WTRoleActionAccount
    {
        private int? lastNr;
        private int? loadedActionTypeNr;
        private int _ActionTypeColor;
        public readonly RoleActionAccount CurrentRoleActionAccount = new RoleActionAccount();

        private WTRoleActionAccount()
        {
        }

        public static WTRoleActionAccount GetLoadedInstance(int? nr)
        {
            return new WTRoleActionAccount().Load(nr);
        }

        /// <summary>
        /// A loaded row is saved before being refilled. A null nr reuses the remembered one; with
        /// none remembered an error box is shown and loading goes on with Nr 0, because
        /// Convert.ToInt32 of a null value gives 0.
        /// </summary>
        private WTRoleActionAccount Load(int? nr = null)
        {
            if (CurrentRoleActionAccount.Loaded)
                CurrentRoleActionAccount.DBUpdate();

            if (nr == null)
            {
                if (lastNr == null)
                    WTForms.ShowErrorMessageBox(WTLanguage.GetDefaultInstance().GetMsg(186));
            }
            else
            {
                lastNr = nr;
            }

            CurrentRoleActionAccount.Nr = Convert.ToInt32(lastNr);
            CurrentRoleActionAccount.FillData();

            return this; // for chained calls
        }

        /// <summary>
        /// The colour is fetched when ActionTypeNr differs from the last cached type number and
        /// otherwise returned from _ActionTypeColor.
        /// </summary>
        public int ActionTypeColor
        {
            get
            {
                if (CurrentRoleActionAccount.ActionTypeNr != loadedActionTypeNr)
                {
                    loadedActionTypeNr = CurrentRoleActionAccount.ActionTypeNr;
                    _ActionTypeColor = ActionType.GetColor(CurrentRoleActionAccount.ActionTypeNr);
                }

                return _ActionTypeColor;
            }
        }
    }
}
