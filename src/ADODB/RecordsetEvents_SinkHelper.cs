/*
 * Receives Recordset event calls and passes each one on to the delegate field with the same event
 * name; an event whose delegate is null is ignored. Every status parameter, and the bool in
 * EndOfRecordset, is taken by ref and handed to the delegate by ref, so a value a handler writes
 * goes back to whoever raised the event. The constructor starts all delegates at null and the
 * cookie at 0, so nothing is forwarded until a delegate field is assigned.
 */
using System.Runtime.InteropServices;

namespace ADODB
{
    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so COM clients see the
    /// object only through the RecordsetEvents interface it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class RecordsetEvents_SinkHelper : ADODB.RecordsetEvents
    {
        /// <summary>
        /// Public int that the constructor sets to 0; outside code can store and read it directly.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// A plain field, not an event, so assigning it replaces any earlier handler unless the
        /// caller combines delegates itself.
        /// </summary>
        public ADODB.RecordsetEvents_FetchCompleteEventHandler m_FetchCompleteDelegate;
        public void FetchComplete(ADODB.Error A_1
            , ref ADODB.EventStatusEnum A_2
            , ADODB.Recordset A_3)
        {
            // Without this check an unassigned delegate would throw NullReferenceException when
            // the event arrives; with it the event is dropped and A_2 keeps the caller's value.
            if (m_FetchCompleteDelegate != null)
                m_FetchCompleteDelegate(A_1, ref A_2, A_3);
        }

        public ADODB.RecordsetEvents_FetchProgressEventHandler m_FetchProgressDelegate;
        public void FetchProgress(int A_1
            , int A_2
            , ref ADODB.EventStatusEnum A_3
            , ADODB.Recordset A_4)
        {
            if (m_FetchProgressDelegate != null)
                m_FetchProgressDelegate(A_1, A_2, ref A_3, A_4);
        }

        public ADODB.RecordsetEvents_EndOfRecordsetEventHandler m_EndOfRecordsetDelegate;
        /// <summary>
        /// Both A_1 and A_2 are ref, so the handler may change the bool, the status or both, and
        /// each change reaches the caller.
        /// </summary>
        public void EndOfRecordset(ref bool A_1
            , ref ADODB.EventStatusEnum A_2
            , ADODB.Recordset A_3)
        {
            if (m_EndOfRecordsetDelegate != null)
                m_EndOfRecordsetDelegate(ref A_1, ref A_2, A_3);
        }

        public ADODB.RecordsetEvents_MoveCompleteEventHandler m_MoveCompleteDelegate;
        public void MoveComplete(ADODB.EventReasonEnum A_1
            , ADODB.Error A_2
            , ref ADODB.EventStatusEnum A_3
            , ADODB.Recordset A_4)
        {
            if (m_MoveCompleteDelegate != null)
                m_MoveCompleteDelegate(A_1, A_2, ref A_3, A_4);
        }

        public ADODB.RecordsetEvents_WillMoveEventHandler m_WillMoveDelegate;
        public void WillMove(ADODB.EventReasonEnum A_1
            , ref ADODB.EventStatusEnum A_2
            , ADODB.Recordset A_3)
        {
            if (m_WillMoveDelegate != null)
                m_WillMoveDelegate(A_1, ref A_2, A_3);
        }

        public ADODB.RecordsetEvents_RecordsetChangeCompleteEventHandler m_RecordsetChangeCompleteDelegate;
        public void RecordsetChangeComplete(ADODB.EventReasonEnum A_1
            , ADODB.Error A_2
            , ref ADODB.EventStatusEnum A_3
            , ADODB.Recordset A_4)
        {
            if (m_RecordsetChangeCompleteDelegate != null)
                m_RecordsetChangeCompleteDelegate(A_1, A_2, ref A_3, A_4);
        }

        public ADODB.RecordsetEvents_WillChangeRecordsetEventHandler m_WillChangeRecordsetDelegate;
        public void WillChangeRecordset(ADODB.EventReasonEnum A_1
            , ref ADODB.EventStatusEnum A_2
            , ADODB.Recordset A_3)
        {
            if (m_WillChangeRecordsetDelegate != null)
                m_WillChangeRecordsetDelegate(A_1, ref A_2, A_3);
        }

        public ADODB.RecordsetEvents_RecordChangeCompleteEventHandler m_RecordChangeCompleteDelegate;
        public void RecordChangeComplete(ADODB.EventReasonEnum A_1
            , int A_2
            , ADODB.Error A_3
            , ref ADODB.EventStatusEnum A_4
            , ADODB.Recordset A_5)
        {
            if (m_RecordChangeCompleteDelegate != null)
                m_RecordChangeCompleteDelegate(A_1, A_2, A_3, ref A_4, A_5);
        }

        public ADODB.RecordsetEvents_WillChangeRecordEventHandler m_WillChangeRecordDelegate;
        public void WillChangeRecord(ADODB.EventReasonEnum A_1
            , int A_2
            , ref ADODB.EventStatusEnum A_3
            , ADODB.Recordset A_4)
        {
            if (m_WillChangeRecordDelegate != null)
                m_WillChangeRecordDelegate(A_1, A_2, ref A_3, A_4);
        }

        public ADODB.RecordsetEvents_FieldChangeCompleteEventHandler m_FieldChangeCompleteDelegate;
        /// <summary>
        /// A_2 is passed on as object without conversion, so its concrete type is whatever the
        /// caller supplies.
        /// </summary>
        public void FieldChangeComplete(int A_1
            , object A_2
            , ADODB.Error A_3
            , ref ADODB.EventStatusEnum A_4
            , ADODB.Recordset A_5)
        {
            if (m_FieldChangeCompleteDelegate != null)
                m_FieldChangeCompleteDelegate(A_1, A_2, A_3, ref A_4, A_5);
        }

        public ADODB.RecordsetEvents_WillChangeFieldEventHandler m_WillChangeFieldDelegate;
        public void WillChangeField(int A_1
            , object A_2
            , ref ADODB.EventStatusEnum A_3
            , ADODB.Recordset A_4)
        {
            if (m_WillChangeFieldDelegate != null)
                m_WillChangeFieldDelegate(A_1, A_2, ref A_3, A_4);
        }

        /// <summary>
        /// Internal, so only code inside this assembly can create the helper; the null and zero
        /// assignments match the field defaults and leave every event unhandled until a delegate is
        /// set.
        /// </summary>
        internal RecordsetEvents_SinkHelper()
        {
            m_dwCookie = 0;

            m_FetchCompleteDelegate = null;
            m_FetchProgressDelegate = null;
            m_EndOfRecordsetDelegate = null;
            m_MoveCompleteDelegate = null;
            m_WillMoveDelegate = null;
            m_RecordsetChangeCompleteDelegate = null;
            m_WillChangeRecordsetDelegate = null;
            m_RecordChangeCompleteDelegate = null;
            m_WillChangeRecordDelegate = null;
            m_FieldChangeCompleteDelegate = null;
            m_WillChangeFieldDelegate = null;
        }
    }

}
