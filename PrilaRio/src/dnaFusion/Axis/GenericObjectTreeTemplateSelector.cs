/*
 * Picks a WPF DataTemplate for a tree item by looking up a resource key built from the item, first
 * in Owner's resources and then in the application's. It returns null for a null item or when
 * neither dictionary holds a template under that key.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace PrilaRio.dnaFusion.Axis
{
    public class GenericObjectTreeTemplateSelector : DataTemplateSelector
    {
        public FrameworkElement Owner { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // pre-conditions
            if (item == null)
            {
                return null;
            }

            // cache
            string resourceKey;
            Type itemType = item.GetType();

            // find the itemType otherwise
            if (itemType.IsGenericType)
            {
                // Drops the generic arity, so a List<string> gives the key
                // System.Collections.Generic.List whatever its type argument.
                resourceKey = string.Format("{0}", itemType.FullName.Substring(0, itemType.FullName.IndexOf("`")));
            }
            else
            {
                // Non-generic items use ToString, which is the full type name unless the type
                // overrides it.
                resourceKey = item.ToString();
            }

            // find the template
            if (Owner == null)
            {
                return Application.Current.Resources[resourceKey] as System.Windows.DataTemplate;
            }

            DataTemplate template = Owner.Resources[resourceKey] as System.Windows.DataTemplate;
            if (template != null)
            {
                return template;
            }

            return Application.Current.Resources[resourceKey] as System.Windows.DataTemplate;
        }
    }
}
