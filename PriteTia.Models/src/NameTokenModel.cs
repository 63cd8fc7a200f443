/*
 * Generic model that pairs a display name with a token value and supports copying. Both setters
 * notify through RaisePropertyChanged, which neither marks the model modified nor validates. Copy
 * builds a fresh instance and fills it through CopyFrom. Clone makes a memberwise copy instead.
 * Both leave the result with IsModified cleared.
 */
using System;
using Telerik.Windows.Controls;

namespace PriteTia.Models
{
    public class NameTokenModel<T>: ModelBase, ICloneable, ICopyable<NameTokenModel<T>>
    {
        private string _name;
        private T _token;

        public string Name 
        { 
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                RaisePropertyChanged("Name");
            }
        }

        public T Token
        {
            get
            {
                return _token;
            }
            set
            {
                _token = value;
                RaisePropertyChanged("Token");
            }
        }

        #region Copy/Clone Implementation

        public virtual NameTokenModel<T> Copy()
        {
            var clone = new NameTokenModel<T>();
            clone.CopyFrom(this);
            return clone;
        }

        public void CopyFrom(NameTokenModel<T> other)
        {
            Name = other.Name;
            Token = other.Token;

            // Clears IsModified after the copy. The setters above do not set it, but the target
            // may already have been modified.
            ResetAfterUpdate();
        }

        public object Clone()
        {
            // Shallow copy: reference fields, including the Errors list and event subscribers, are
            // shared with the source instance.
            var tmp = (NameTokenModel<T>)MemberwiseClone();
            tmp.ResetAfterUpdate();
            return tmp;
        }

        #endregion
    }
}
