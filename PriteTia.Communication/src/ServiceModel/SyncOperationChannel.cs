using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.ServiceModel;
using System.Threading.Tasks;

namespace PriteTia.Communication.ServiceModel
{
    /// <summary>
    /// Remembers how each task a client channel handed out was started, so that a retry can start
    /// the operation again rather than wait on the same failed task.
    /// </summary>
    public static class SyncOperationChannel
    {
        internal static readonly ConditionalWeakTable<Task, Func<Task>> Calls = new ConditionalWeakTable<Task, Func<Task>>();

        /// <summary>
        /// A new task running the operation that gave the task; the task itself when it did not
        /// come from a client channel.
        /// </summary>
        public static T Reissue<T>(T task) where T : Task
        {
            Func<Task> call;
            return Calls.TryGetValue(task, out call) ? (T)call() : task;
        }
    }

    /// <summary>
    /// The service channel a client hands out. Under Mono, whose WCF does not pair a task-based
    /// operation XAsync with X and expects an "XAsyncResponse" element, XAsync runs the synchronous
    /// operation X of the same contract on a task. A synchronous operation called outside the
    /// client's retry helpers (its result handed to them as a value) runs through the client's
    /// retry rules here, and every task handed out can be started again for a retry. Every other
    /// call goes to the channel unchanged.
    /// </summary>
    public class SyncOperationChannel<TChannel> : RealProxy where TChannel : class
    {
        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        private static readonly MethodInfo RunTypedMethod =
            typeof(SyncOperationChannel<TChannel>).GetMethod(nameof(RunTyped), BindingFlags.NonPublic | BindingFlags.Static);

        private readonly TChannel _channel;
        private readonly Func<Func<object>, object> _runOperation;

        private SyncOperationChannel(TChannel channel, Func<Func<object>, object> runOperation) : base(typeof(TChannel))
        {
            _channel = channel;
            _runOperation = runOperation;
        }

        /// <param name="runOperation">runs a synchronous operation the way the client runs its calls</param>
        public static TChannel Create(TChannel channel, Func<Func<object>, object> runOperation)
        {
            return (TChannel)new SyncOperationChannel<TChannel>(channel, runOperation).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var method = (MethodInfo)call.MethodBase;
            var args = call.Args;
            try {
                object result;
                if (typeof(Task).IsAssignableFrom(method.ReturnType)) {
                    Func<Task> start = null;
                    start = () => {
                        var task = Start(method, args);
                        SyncOperationChannel.Calls.Add(task, start);
                        return task;
                    };
                    result = start();
                } else if (method.DeclaringType.IsInterface && method.IsDefined(typeof(OperationContractAttribute))) {
                    result = _runOperation(() => Run(method, args));
                    if (result == null && method.ReturnType.IsValueType && method.ReturnType != typeof(void))
                        result = Activator.CreateInstance(method.ReturnType);
                } else {
                    result = method.Invoke(_channel, args);
                }

                return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
            } catch (TargetInvocationException ex) {
                return new ReturnMessage(ex.InnerException, call);
            } catch (Exception ex) {
                return new ReturnMessage(ex, call);
            }
        }

        private Task Start(MethodInfo method, object[] args)
        {
            var sync = IsMono ? FindSyncOperation(method) : null;
            if (sync == null)
                return (Task)Run(method, args);
            if (method.ReturnType == typeof(Task))
                return Task.Run(() => Run(sync, args));
            var run = RunTypedMethod.MakeGenericMethod(method.ReturnType.GetGenericArguments()[0]);
            return (Task)run.Invoke(null, new object[] { this, sync, args });
        }

        private static Task<TResult> RunTyped<TResult>(SyncOperationChannel<TChannel> proxy, MethodInfo sync, object[] args)
        {
            return Task.Run(() => (TResult)proxy.Run(sync, args));
        }

        private object Run(MethodInfo method, object[] args)
        {
            try {
                return EmptyArrays(method.Invoke(_channel, args));
            } catch (TargetInvocationException ex) {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// Mono's reader leaves a response's list null when the device sends no item; the client code
        /// (written for .NET, which gives an empty array) adds the list as it is.
        /// </summary>
        private static object EmptyArrays(object response)
        {
            if (response == null || !response.GetType().IsDefined(typeof(MessageContractAttribute), false))
                return response;
            foreach (var field in response.GetType().GetFields().Where(f => f.FieldType.IsArray && f.GetValue(response) == null))
                field.SetValue(response, Array.CreateInstance(field.FieldType.GetElementType(), 0));
            return response;
        }

        /// <summary>
        /// The sync twin of a task-returning XAsync operation: X on the same contract with the same
        /// parameters, returning what the task carries.
        /// </summary>
        private static MethodInfo FindSyncOperation(MethodInfo method)
        {
            if (!method.Name.EndsWith("Async"))
                return null;

            var name = method.Name.Substring(0, method.Name.Length - "Async".Length);
            var parameters = method.GetParameters().Select(p => p.ParameterType).ToArray();
            var result = method.ReturnType == typeof(Task) ? typeof(void) : method.ReturnType.GetGenericArguments()[0];
            return new[] { typeof(TChannel) }.Concat(typeof(TChannel).GetInterfaces())
                .Select(i => i.GetMethod(name, parameters))
                .FirstOrDefault(m => m != null && m.ReturnType == result);
        }
    }
}
