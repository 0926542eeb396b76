// Stand-in for Revit's Autodesk.Revit.DB.Transaction: opens the document to changes; commit keeps them, rollback undoes creations and deletions.
using System;

namespace Autodesk.Revit.DB
{
    public partial class Transaction : IDisposable
    {
        private readonly Document document;
        private string name;
        private TransactionStatus status = TransactionStatus.Uninitialized;

        public Transaction(Document document) : this(document, "") { }
        public Transaction(Document document, string name) { this.document = document; this.name = name; }

        private FailureHandlingOptions failureOptions = new FailureHandlingOptions();
        public FailureHandlingOptions GetFailureHandlingOptions() => failureOptions;
        public void SetFailureHandlingOptions(FailureHandlingOptions options) => failureOptions = options;

        public string GetName() => name;
        public TransactionStatus GetStatus() => status;
        /// <summary>
        /// This stays true even after Dispose, unlike Revit, where a disposed transaction is no
        /// longer a valid object.
        /// </summary>
        public bool IsValidObject => true;

        public TransactionStatus Start(string name) { this.name = name; return Start(); }

        public TransactionStatus Start()
        {
            // An empty name is accepted in this stub, whereas Revit refuses to start a transaction
            // that has no name.
            if (status != TransactionStatus.Uninitialized) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The transaction has already been started.");
            if (document.OpenTransaction != null) throw new Autodesk.Revit.Exceptions.InvalidOperationException("Another transaction is open in the document.");
            document.OpenTransaction = this;
            return status = TransactionStatus.Started;
        }

        public TransactionStatus Commit()
        {
            if (status != TransactionStatus.Started) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The transaction has not been started.");
            document.EndTransaction(true);
            return status = TransactionStatus.Committed;
        }

        public TransactionStatus RollBack()
        {
            if (status != TransactionStatus.Started) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The transaction has not been started.");
            document.EndTransaction(false);
            return status = TransactionStatus.RolledBack;
        }

        public void Dispose() { if (status == TransactionStatus.Started) RollBack(); }
    }
}
