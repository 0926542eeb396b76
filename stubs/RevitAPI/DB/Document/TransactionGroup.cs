// Stand-in for Revit's Autodesk.Revit.DB.TransactionGroup: groups transactions under one name (plain: each transaction keeps its own result).
using System;

namespace Autodesk.Revit.DB
{
    public partial class TransactionGroup : IDisposable
    {
        private readonly Document document;
        private string name;
        private TransactionStatus status = TransactionStatus.Uninitialized;
        public TransactionGroup(Document document) : this(document, "") { }
        public TransactionGroup(Document document, string name) { this.document = document; this.name = name; }
        public string GetName() => name;
        public TransactionStatus GetStatus() => status;
        public TransactionStatus Start(string name) { this.name = name; return Start(); }
        public TransactionStatus Start() => status = TransactionStatus.Started;
        public TransactionStatus Commit() => status = TransactionStatus.Committed;
        public TransactionStatus Assimilate() => status = TransactionStatus.Committed;
        /// <summary>
        /// This only sets the status, so the group's committed transactions stay, unlike Revit,
        /// where rolling back a group undoes them.
        /// </summary>
        public TransactionStatus RollBack() => status = TransactionStatus.RolledBack;
        public void Dispose() { }
    }
}
