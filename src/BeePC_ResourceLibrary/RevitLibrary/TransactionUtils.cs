/*
 * Runs a delegate inside a Revit transaction, sub-transaction or transaction group, choosing by
 * whether the document is already modifiable. Every exception is caught and turned into a false
 * result, with a TransactionErrorException stored in the static LastError. Because failures are
 * reported rather than thrown, an outer delegate keeps running after an inner call fails unless it
 * checks the result. LastError is never cleared on success, so it only describes the most recent
 * false result.
 */
using System;
using Autodesk.Revit.DB;

namespace BeePC_ResourceLibrary.RevitLibrary
{
    /// <summary>
    /// 事务与事务组的统一执行：出错时回滚，返回是否提交，错误记在 LastError
    /// </summary>
    public static class TransactionUtils
    {
        /// <summary>
        /// 最近一次失败的事务错误
        /// </summary>
        public static TransactionErrorException LastError { get; private set; }

        /// <summary>
        /// 在事务中执行 action。文档已在事务中时以子事务执行（失败只回滚这一步）。
        /// </summary>
        /// <returns>是否提交</returns>
        public static bool InvokeTransaction(this Document doc, string name, Action action, IFailuresPreprocessor preprocessor = null)
        {
            // An open transaction already exists here, and a new Transaction cannot start inside
            // it. The delegate therefore runs in a SubTransaction, and the preprocessor is not
            // used on this path.
            if (doc.IsModifiable)
            {
                using (SubTransaction subTransaction = new SubTransaction(doc))
                {
                    try
                    {
                        subTransaction.Start();
                        action();
                        subTransaction.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // The state check skips RollBack when Start threw or the sub-transaction
                        // had already ended.
                        if (subTransaction.HasStarted() && !subTransaction.HasEnded())
                        {
                            subTransaction.RollBack();
                        }
                        LastError = ToError(name, ex);
                        return false;
                    }
                }
            }

            using (Transaction transaction = new Transaction(doc, name))
            {
                try
                {
                    transaction.Start();
                    // The failure options are set after Start. Failures raised during Commit then
                    // go to the preprocessor.
                    if (preprocessor != null)
                    {
                        FailureHandlingOptions options = transaction.GetFailureHandlingOptions();
                        options.SetFailuresPreprocessor(preprocessor);
                        transaction.SetFailureHandlingOptions(options);
                    }
                    action();
                    // Commit can end in a status other than Committed, for example when failure
                    // handling rolls the changes back. This is treated as failure with a fixed
                    // message.
                    if (transaction.Commit() != TransactionStatus.Committed)
                    {
                        LastError = new TransactionErrorException(name, "事务未能提交");
                        return false;
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // The same guard as for the sub-transaction: RollBack is called only on a
                    // transaction that started and is still open.
                    if (transaction.HasStarted() && !transaction.HasEnded())
                    {
                        transaction.RollBack();
                    }
                    LastError = ToError(name, ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// 在事务组中执行 action（其中的各事务合并为一步）。文档已在事务中时直接执行。
        /// </summary>
        /// <returns>是否合并提交</returns>
        public static bool InvokeTransactionGroup(this Document doc, string name, Action action)
        {
            // A group cannot start while a transaction is open, so the delegate runs directly. If
            // it throws, its changes stay in the outer transaction and are not undone here.
            if (doc.IsModifiable)
            {
                try
                {
                    action();
                    return true;
                }
                catch (Exception ex)
                {
                    LastError = ToError(name, ex);
                    return false;
                }
            }

            using (TransactionGroup group = new TransactionGroup(doc, name))
            {
                try
                {
                    group.Start();
                    action();
                    // Assimilate merges the transactions committed in the group into a single undo
                    // step named after the group.
                    group.Assimilate();
                    return true;
                }
                catch (Exception ex)
                {
                    if (group.HasStarted() && !group.HasEnded())
                    {
                        // Rolling back the group undoes every transaction the delegate had already
                        // committed inside it.
                        group.RollBack();
                    }
                    LastError = ToError(name, ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// 内层抛出的 LastError 原样保留，其余异常包装上事务名
        /// </summary>
        private static TransactionErrorException ToError(string name, Exception ex)
        {
            // A TransactionErrorException reaches here only if the delegate throws one itself,
            // such as a rethrown LastError. Its inner name is kept, so the message reads "复制族类型：…"
            // rather than being wrapped in the outer name.
            return ex as TransactionErrorException ?? new TransactionErrorException(name, ex);
        }
    }

    /// <summary>
    /// 事务失败的原因
    /// </summary>
    public class TransactionErrorException : Exception
    {
        public TransactionErrorException(string transactionName, string message) : base(message)
        {
            TransactionName = transactionName;
        }

        /// <summary>
        /// The message is copied from the inner exception, so ToString shows the underlying reason
        /// after the transaction name.
        /// </summary>
        public TransactionErrorException(string transactionName, Exception innerException) : base(innerException.Message, innerException)
        {
            TransactionName = transactionName;
        }

        /// <summary>
        /// 失败的事务名
        /// </summary>
        public string TransactionName { get; }

        /// <summary>
        /// 带标题的错误说明，如“创建实例失败：复制族类型：…”
        /// </summary>
        public string GetMessage(string title)
        {
            // For example, the title "创建实例失败" with ToString "复制族类型：原因" gives "创建实例失败：复制族类型：原因".
            return title + "：" + ToString();
        }

        /// <summary>
        /// “事务名：原因”
        /// </summary>
        public override string ToString()
        {
            return TransactionName + "：" + Message;
        }
    }
}
