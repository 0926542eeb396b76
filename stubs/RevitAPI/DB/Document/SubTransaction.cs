// Stand-in for Revit's Autodesk.Revit.DB.SubTransaction: a step inside an open transaction (plain: its changes stay with the transaction).
using System;

namespace Autodesk.Revit.DB
{
    public partial class SubTransaction : IDisposable
    {
        private readonly Document document;
        private TransactionStatus status = TransactionStatus.Uninitialized;
        public SubTransaction(Document document) { this.document = document; }
        public TransactionStatus GetStatus() => status;

        public TransactionStatus Start()
        {
            document.CheckModifiable();
            return status = TransactionStatus.Started;
        }

        public TransactionStatus Commit() => status = TransactionStatus.Committed;
        public TransactionStatus RollBack() => status = TransactionStatus.RolledBack;
        public void Dispose() { }
    }
}
