/*
 * Keeps registered observers in a Hashtable keyed by the observer itself, and on NotifyObservers
 * passes the same object to each one.
 */
using System.Collections;

namespace TallaLor {
    public class ObservableImpl : IObservable {
        private readonly Hashtable observerContainer = new Hashtable();

        public void Register(IObserver observer) {
            // Hashtable.Add throws ArgumentException if the same observer is registered twice,
            // while UnRegister of an unknown observer does nothing.
            observerContainer.Add(observer, observer);
        }

        public void NotifyObservers(object obj) {
            // Observers are notified in hash table order, not in the order they registered.
            foreach (var observer in observerContainer.Values) {
                ((IObserver)observer).Notify(obj);
            }
        }

        public void UnRegister(IObserver observer) {
            observerContainer.Remove(observer);
        }
    }
}
