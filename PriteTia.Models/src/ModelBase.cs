/*
 * Base for models that notify property changes on the WPF dispatcher, keep a list of validation
 * errors, and track busy and modified state. Derived setters call TriggerPropertyChanged, which
 * may mark the model modified, queue or run PropertyChanged on the UI thread, then call
 * Validate(name) and throw if that returns text. BeginUpdate and EndUpdate bracket bulk changes:
 * while IsUpdating is set, IsModified stays fixed and per-property validation is skipped. State
 * fields are excluded from serialization and marked Transient.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Controls;
using Telerik.OpenAccess;

namespace PriteTia.Models
{
    [Serializable]
    public class ModelBase : IDisposable, INotifyPropertyChanged
    {
        [NonSerialized]
        private List<string> _errors = new List<string>();
        /// <summary>
        /// Calls the virtual Validate, so overrides run before the derived constructor body has set
        /// its fields.
        /// </summary>
        protected ModelBase()
        {
            Validate();
        }

        #region IsValid Members
        [Transient]
        public virtual bool IsValid
        {
            get { return Errors.Count == 0; }
        }

        [field:NonSerialized]
        public event EventHandler IsValidChanged;

        [Transient]
        protected List<string> Errors
        {
            // The list is skipped by serialization, so a deserialized instance can hold null here;
            // the getter recreates it lazily.
            get { return _errors ?? (_errors = new List<string>()); }
        }

        [Transient]
        public virtual string Error
        {
            get
            {
                // Each error gets its own line, and Trim drops the final newline. For example,
                // errors "A" and "B" give "A" and "B" on two lines, and an empty list gives "".
                StringBuilder errorMsgs = Errors.Aggregate(new StringBuilder(), (b, s) => b.AppendLine(s));
                return errorMsgs.ToString().Trim();
            }
        }

        /// <summary>
        /// Per-property hook that TriggerPropertyChanged uses. It raises IsValidChanged, and this
        /// base version always reports no error; a non-empty result from an override makes the
        /// caller throw a ValidationException.
        /// </summary>
        protected virtual string Validate(string name)
        {
            if (IsValidChanged != null)
            {
                IsValidChanged(this, EventArgs.Empty);
            }
            return string.Empty;
        }

        protected virtual void Validate()
        {
            TriggerPropertyChanged("IsValid", false, true);
            TriggerPropertyChanged("Errors", false, true);
            if (IsValidChanged != null)
            {
                IsValidChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The predicate returns true when the rule is broken. In that case the error is added
        /// once, even across repeated calls, and returned; otherwise it is removed and "" is
        /// returned.
        /// </summary>
        protected virtual string ValidateProperty(Func<bool> validate, string error)
        {
            if (validate())
            {
                if (!Errors.Contains(error))
                {
                    Errors.Add(error);
                }
                return error;
            }
            else
            {
                Errors.Remove(error);
                return string.Empty;
            }
        }
        #endregion
        #region IsBusy Members

        [NonSerialized]
        private bool _isBusy;

        [Transient]
        public bool IsBusy
        {
            get { return _isBusy; }

            set
            {
                if (_isBusy != value)
                {
                    _isBusy = value;
                    TriggerPropertyChanged("IsBusy", false, true);
                    OnIsBusyChanged();
                }
            }
        }

        [NonSerialized]
        private object _busyContent;

        [Transient]
        public object BusyContent
        {
            get { return _busyContent; }
            set
            {
                if (_busyContent != value)
                {
                    _busyContent = value;
                    TriggerPropertyChanged("BusyContent", false, true);
                }
            }
        }

        [NonSerialized]
        private bool _isModified;

        [Transient]
        public bool IsModified
        {
            get { return _isModified; }
            set
            {
                // Changes are ignored while IsUpdating is set, so ResetAfterUpdate inside a
                // BeginUpdate/EndUpdate pair has no effect.
                if (_isModified != value && !IsUpdating)
                {
                    _isModified = value;
                    // setModified is false here, which keeps this notification from setting
                    // IsModified again.
                    TriggerPropertyChanged("IsModified", false, true);
                }
            }
        }

        [field:NonSerialized]
        public event EventHandler IsBusyChanged;

        protected virtual void OnIsBusyChanged()
        {
            if (IsBusyChanged != null)
            {
                IsBusyChanged(this, EventArgs.Empty);
            }
        }

        [NonSerialized]
        protected bool IsUpdating;

        #endregion

        protected virtual object TextBlockIfString(object value)
        {
            // A string becomes a wrapping TextBlock; any other value, including null, passes
            // through unchanged.
            if (value as string != null)
            {
                return new TextBlock() { Text = value as string, TextWrapping = TextWrapping.Wrap };
            }
            return value;
        }

        ~ModelBase()
        {
            Dispose(false);
        }

        private bool _disposed;
        public void Dispose()
        {
            // The flag makes repeated Dispose calls a no-op, and SuppressFinalize stops the
            // finalizer from calling Dispose(false) afterwards.
            if (!_disposed)
            {
                Dispose(true);
                GC.SuppressFinalize(this);
                _disposed = true;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void TriggerPropertyChanged([CallerMemberName]string propertyName = null, bool setModified = true, bool validate = true)
        {
            if (setModified)
            {
                IsModified = true;
            }
            // The handler is copied to a local so the lambda raises the subscribers present at
            // this moment, even when it is queued with BeginInvoke.
            var handler = PropertyChanged;

            if (handler != null)
            {
                Action action = () => handler(this, new PropertyChangedEventArgs(propertyName));

                RaiseOnDispatcher(action);
            }
            // The notification is already raised or queued before validation runs, so listeners
            // still see the change when this throws.
            if (validate && !IsUpdating)
            {
                var error = Validate(propertyName);
                if (!string.IsNullOrEmpty(error))
                {
                    throw new ValidationException(error);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. Kept apart so that a setter with no listeners never loads WPF,
        /// which a service under Mono does not have.
        /// </summary>
        private static void RaiseOnDispatcher(Action action)
        {
            // System calls repaint on UI thread so go async on that rather than sending to background worker.
            if (Application.Current.Dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                Application.Current.Dispatcher.BeginInvoke(action);
            }
        }

        /// <summary>
        /// Raises PropertyChanged without setting IsModified or validating; RaisePropertyChanged
        /// below does the same.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            TriggerPropertyChanged(propertyName, false, false);
        }

        protected virtual void RaisePropertyChanged([CallerMemberName]string propertyName = null)
        {
            TriggerPropertyChanged(propertyName, false, false);
        }

        #region BeginUpdate / EndUpdate
        public void BeginUpdate()
        {
            IsUpdating = true;
        }

        public void EndUpdate()
        {
            // Clearing the flag does not revalidate or mark the model modified for changes made
            // during the update.
            IsUpdating = false;
        }
        #endregion

#region ResetAfterUpdate
        public void ResetAfterUpdate()
        {
            IsModified = false;
        }
        #endregion
    }
}
