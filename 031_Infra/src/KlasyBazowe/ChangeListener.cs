/*
 * Watches a dotted property path from a source object and raises its own PropertyChanged when any
 * segment along the path changes. objects[i] holds the object on which property
 * objectProperties[i] is watched. AttachListener subscribes from a given index and walks the path
 * by reflection, and ObjectPropertyChanged rebuilds the tail of the chain when an intermediate
 * link is replaced. Dispose unsubscribes every link.
 */
using System;
using System.ComponentModel;

namespace Infra.KlasyBazowe 
{

    public class ChangeListener : INotifyPropertyChanged, IDisposable
    {
        private INotifyPropertyChanged[] objects;
        private string[] objectProperties;
        public ChangeListener(INotifyPropertyChanged source, string propertyPath) : this(source, propertyPath, null)
        {
        }
        public ChangeListener(INotifyPropertyChanged source, string propertyPath, PropertyChangedEventHandler handler)
        {
            // Example: "Klient.Adres" gives the segments [Klient, Adres]. objects[0] is the
            // source, objects[1] becomes source.Klient, and the Adres property is watched on
            // objects[1].
            objectProperties = propertyPath.Split('.');
            objects = new INotifyPropertyChanged[objectProperties.Length];
            AttachListener(source, 0);
            if (handler != null)
                PropertyChanged += handler;

        }
        private void AttachListener(INotifyPropertyChanged objectOnIndex, int startIndex)
        {
            objects[startIndex] = objectOnIndex;
            for (int i = startIndex; i < objectProperties.Length; i++)
            {
                var currentObject = objects[i];
                if (currentObject != null)
                {
                    currentObject.PropertyChanged += ObjectPropertyChanged;
                    if (i < objectProperties.Length - 1)
                    {
                        // Each segment but the last must name a public property of the object at
                        // that step, or GetProperty returns null and this throws. A null or
                        // non-notifying value ends the chain and leaves the later slots null.
                        var linkingObject = currentObject.GetType().GetProperty(objectProperties[i]).GetValue(currentObject) as INotifyPropertyChanged;
                        objects[i + 1] = linkingObject;
                    }
                }
            }
        }
        private void ObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var obj = sender as INotifyPropertyChanged;
            var index = Array.IndexOf(objects, obj);
            if (index >= 0 && e.PropertyName == objectProperties[index])
            {
                // When a link other than the last changes, its old successors are unsubscribed and
                // the chain is re-read from this object, so the listener follows the new value
                // instead of the replaced one.
                if (index < objects.Length - 1)
                {
                    RemoveListener(index);
                    AttachListener(obj, index);
                }
                // The forwarded sender is the object that changed, not the root source.
                OnPropertyChanged(sender,e.PropertyName);
            }
        }

        private void RemoveListener(int objectIndex)
        {
            for (int i = objectIndex; i < objects.Length; i++)
            {
                if (objects[i] != null)
                {
                    objects[i].PropertyChanged -= ObjectPropertyChanged;
                    objects[i] = null;
                }
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(object source, string prop = "")
        {
            var h = PropertyChanged;
            if (h != null)
                h(source, new PropertyChangedEventArgs(prop));
        }
        #endregion

        public void Dispose()
        {
            RemoveListener(0);
        }
    }
}
