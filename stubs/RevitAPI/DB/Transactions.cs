// Stand-in for the Revit host (Autodesk.Revit.DB): transactions and groups with an undo log, and the failure-processing hook.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum TransactionStatus
    {
        Uninitialized,
        Started,
        RolledBack,
        Committed
    }

    /// <summary>
    /// Every change of the document happens inside one started transaction. Commit keeps the changes
    /// (after the failures pre-processor has seen the failures posted meanwhile) and raises
    /// Application.DocumentChanged; RollBack undoes them.
    /// </summary>
    public class Transaction : IDisposable
    {
        private readonly Document document;
        private readonly string name;
        private FailureHandlingOptions failureHandlingOptions = new FailureHandlingOptions();
        private TransactionStatus status = TransactionStatus.Uninitialized;
        internal readonly List<Action> Undo = new List<Action>();
        internal readonly HashSet<ElementId> Added = new HashSet<ElementId>();
        internal readonly HashSet<ElementId> Deleted = new HashSet<ElementId>();
        internal readonly HashSet<ElementId> Modified = new HashSet<ElementId>();
        internal readonly List<FailureMessageAccessor> Failures = new List<FailureMessageAccessor>();

        public Transaction(Document document, string name)
        {
            this.document = document;
            this.name = name;
        }

        internal string GetName()
        {
            return name;
        }

        public TransactionStatus GetStatus()
        {
            return status;
        }

        /// <summary>True once started, also after it has ended.</summary>
        public bool HasStarted()
        {
            return status != TransactionStatus.Uninitialized;
        }

        public bool HasEnded()
        {
            return status == TransactionStatus.Committed || status == TransactionStatus.RolledBack;
        }

        public TransactionStatus Start()
        {
            if (status != TransactionStatus.Uninitialized)
            {
                throw new InvalidOperationException("The transaction has already been started.");
            }
            document.BeginTransaction(this);
            status = TransactionStatus.Started;
            return status;
        }

        /// <summary>
        /// Hands the posted failures to the pre-processor; unresolved errors (or ProceedWithRollBack)
        /// roll the transaction back, otherwise it is committed.
        /// </summary>
        internal int OpenSubTransactions;

        public TransactionStatus Commit()
        {
            RequireStarted();
            if (OpenSubTransactions > 0)
            {
                throw new InvalidOperationException("A sub-transaction is still open.");
            }
            if (Failures.Count > 0)
            {
                IFailuresPreprocessor preprocessor = failureHandlingOptions.Preprocessor;
                FailureProcessingResult result = preprocessor == null ? FailureProcessingResult.Continue : preprocessor.PreprocessFailures(new FailuresAccessor(document, this));
                if (result == FailureProcessingResult.ProceedWithRollBack || Failures.Any(f => f.GetSeverity() == FailureSeverity.Error))
                {
                    return RollBack();
                }
            }
            document.EndTransaction(this, true);
            status = TransactionStatus.Committed;
            return status;
        }

        public TransactionStatus RollBack()
        {
            RequireStarted();
            for (int i = Undo.Count - 1; i >= 0; i--)
            {
                Undo[i]();
            }
            document.EndTransaction(this, false);
            status = TransactionStatus.RolledBack;
            return status;
        }

        /// <summary>A copy: changes take effect only through <see cref="SetFailureHandlingOptions"/>.</summary>
        public FailureHandlingOptions GetFailureHandlingOptions()
        {
            return failureHandlingOptions.Copy();
        }

        public void SetFailureHandlingOptions(FailureHandlingOptions options)
        {
            failureHandlingOptions = options.Copy();
        }

        /// <summary>A transaction still open when disposed is rolled back.</summary>
        public void Dispose()
        {
            if (status == TransactionStatus.Started)
            {
                RollBack();
            }
        }

        private void RequireStarted()
        {
            if (status != TransactionStatus.Started)
            {
                throw new InvalidOperationException("The transaction has not been started.");
            }
        }
    }

    /// <summary>
    /// A part of the open transaction that can be rolled back by itself.
    /// </summary>
    public class SubTransaction : IDisposable
    {
        private readonly Document document;
        private TransactionStatus status = TransactionStatus.Uninitialized;
        private Transaction transaction;
        private int undoCount;
        private int failureCount;
        private HashSet<ElementId>[] changes;

        public SubTransaction(Document document)
        {
            this.document = document;
        }

        public TransactionStatus GetStatus()
        {
            return status;
        }

        public bool HasStarted()
        {
            return status != TransactionStatus.Uninitialized;
        }

        public bool HasEnded()
        {
            return status == TransactionStatus.Committed || status == TransactionStatus.RolledBack;
        }

        /// <summary>Starts inside the document's open transaction.</summary>
        public TransactionStatus Start()
        {
            if (status != TransactionStatus.Uninitialized)
            {
                throw new InvalidOperationException("The sub-transaction has already been started.");
            }
            transaction = document.OpenTransaction ?? throw new InvalidOperationException("A sub-transaction needs an open transaction.");
            undoCount = transaction.Undo.Count;
            failureCount = transaction.Failures.Count;
            changes = new[] { transaction.Added, transaction.Deleted, transaction.Modified }.Select(c => new HashSet<ElementId>(c)).ToArray();
            transaction.OpenSubTransactions++;
            status = TransactionStatus.Started;
            return status;
        }

        public TransactionStatus Commit()
        {
            RequireStarted();
            transaction.OpenSubTransactions--;
            status = TransactionStatus.Committed;
            return status;
        }

        /// <summary>Undoes the changes made since <see cref="Start"/>.</summary>
        public TransactionStatus RollBack()
        {
            RequireStarted();
            for (int i = transaction.Undo.Count - 1; i >= undoCount; i--)
            {
                transaction.Undo[i]();
            }
            transaction.Undo.RemoveRange(undoCount, transaction.Undo.Count - undoCount);
            transaction.Failures.RemoveRange(failureCount, transaction.Failures.Count - failureCount);
            HashSet<ElementId>[] current = { transaction.Added, transaction.Deleted, transaction.Modified };
            for (int i = 0; i < 3; i++)
            {
                current[i].Clear();
                current[i].UnionWith(changes[i]);
            }
            transaction.OpenSubTransactions--;
            status = TransactionStatus.RolledBack;
            return status;
        }

        public void Dispose()
        {
            if (status == TransactionStatus.Started)
            {
                RollBack();
            }
        }

        private void RequireStarted()
        {
            if (status != TransactionStatus.Started)
            {
                throw new InvalidOperationException("The sub-transaction has not been started.");
            }
        }
    }

    /// <summary>
    /// Groups transactions: Assimilate/Commit keeps them, RollBack undoes all of them.
    /// </summary>
    public class TransactionGroup : IDisposable
    {
        private readonly Document document;
        private TransactionStatus status = TransactionStatus.Uninitialized;
        internal readonly List<Action> Undo = new List<Action>();

        /// <summary>The name labels the group in Revit's undo list, which the stand-in does not keep.</summary>
        public TransactionGroup(Document document, string name)
        {
            this.document = document;
        }

        public TransactionStatus GetStatus()
        {
            return status;
        }

        /// <summary>True once started, also after it has ended.</summary>
        public bool HasStarted()
        {
            return status != TransactionStatus.Uninitialized;
        }

        public bool HasEnded()
        {
            return status == TransactionStatus.Committed || status == TransactionStatus.RolledBack;
        }

        public TransactionStatus Start()
        {
            if (status != TransactionStatus.Uninitialized)
            {
                throw new InvalidOperationException("The transaction group has already been started.");
            }
            document.BeginGroup(this);
            status = TransactionStatus.Started;
            return status;
        }

        public TransactionStatus Commit()
        {
            RequireStarted();
            document.EndGroup(this, true);
            status = TransactionStatus.Committed;
            return status;
        }

        /// <summary>Commits the group as one (the stand-in keeps no undo history, so the same as <see cref="Commit"/>).</summary>
        public TransactionStatus Assimilate()
        {
            return Commit();
        }

        public TransactionStatus RollBack()
        {
            RequireStarted();
            document.EndGroup(this, false);
            for (int i = Undo.Count - 1; i >= 0; i--)
            {
                Undo[i]();
            }
            status = TransactionStatus.RolledBack;
            return status;
        }

        public void Dispose()
        {
            if (status == TransactionStatus.Started)
            {
                RollBack();
            }
        }

        private void RequireStarted()
        {
            if (status != TransactionStatus.Started)
            {
                throw new InvalidOperationException("The transaction group has not been started.");
            }
        }
    }

    public class FailureHandlingOptions
    {
        internal IFailuresPreprocessor Preprocessor { get; private set; }

        public FailureHandlingOptions SetFailuresPreprocessor(IFailuresPreprocessor preprocessor)
        {
            Preprocessor = preprocessor;
            return this;
        }

        internal FailureHandlingOptions Copy()
        {
            return new FailureHandlingOptions { Preprocessor = Preprocessor };
        }
    }

    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }

    public enum FailureProcessingResult
    {
        Continue,
        ProceedWithRollBack,
        ProceedWithCommit
    }

    public enum FailureSeverity
    {
        Warning,
        Error
    }

    public enum FailureResolutionType
    {
        Invalid,
        DeleteElements
    }

    public class FailureDefinitionId
    {
        internal FailureDefinitionId(Guid guid)
        {
            Guid = guid;
        }

        internal Guid Guid { get; }
    }

    /// <summary>
    /// A failure posted during a transaction, with the elements it concerns.
    /// </summary>
    public class FailureMessageAccessor
    {
        private readonly FailureDefinitionId definitionId;
        private readonly FailureSeverity severity;
        private readonly string description;
        private readonly string defaultResolutionCaption;
        internal readonly List<ElementId> FailingElementIds;
        internal FailureResolutionType CurrentResolutionType = FailureResolutionType.Invalid;

        internal FailureMessageAccessor(FailureDefinitionId definitionId, FailureSeverity severity, string description, string defaultResolutionCaption, IEnumerable<ElementId> failingElementIds)
        {
            this.definitionId = definitionId;
            this.severity = severity;
            this.description = description;
            this.defaultResolutionCaption = defaultResolutionCaption;
            FailingElementIds = failingElementIds.ToList();
        }

        public FailureDefinitionId GetFailureDefinitionId()
        {
            return definitionId;
        }

        public FailureSeverity GetSeverity()
        {
            return severity;
        }

        public string GetDescriptionText()
        {
            return description;
        }

        public string GetDefaultResolutionCaption()
        {
            return defaultResolutionCaption;
        }

        public void SetCurrentResolutionType(FailureResolutionType resolutionType)
        {
            CurrentResolutionType = resolutionType;
        }
    }

    /// <summary>
    /// The failures of the transaction being committed, as the failures pre-processor sees them.
    /// </summary>
    public class FailuresAccessor
    {
        private readonly Document document;
        private readonly Transaction transaction;

        internal FailuresAccessor(Document document, Transaction transaction)
        {
            this.document = document;
            this.transaction = transaction;
        }

        public IList<FailureMessageAccessor> GetFailureMessages()
        {
            return transaction.Failures.ToList();
        }

        public void DeleteWarning(FailureMessageAccessor failure)
        {
            if (failure.GetSeverity() != FailureSeverity.Warning)
            {
                throw new InvalidOperationException("Only a warning can be deleted.");
            }
            transaction.Failures.Remove(failure);
        }

        /// <summary>Applies the failure's current resolution (deleting its elements) and drops the failure.</summary>
        public void ResolveFailure(FailureMessageAccessor failure)
        {
            // Revit resolves a failure with whatever resolution type is set on it, but this stub
            // accepts only DeleteElements and throws for any other.
            if (failure.CurrentResolutionType != FailureResolutionType.DeleteElements)
            {
                throw new InvalidOperationException("The failure has no resolution set.");
            }
            ElementId[] ids = failure.FailingElementIds.Where(id => document.GetElement(id) != null).ToArray();
            if (ids.Length > 0)
            {
                document.Delete(ids);
            }
            transaction.Failures.Remove(failure);
        }
    }
}
