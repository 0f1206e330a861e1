using System.Collections.Generic;

namespace Valvorio {

    /// <summary>
    /// Draws its items without replacement in a shuffled order and reshuffles once all are drawn.
    /// </summary>
    public class ShuffleBag<T> {

        private List<T> items;
        private int remaining;

        public ShuffleBag(int _capacity) {
            items = new List<T>(_capacity);
        }

        public void Add(T _item, int _count) {
            for(int i = 0; i < _count; i++) {
                items.Add(_item);
            }
        }

        public void shuffleAll() {
            T[] shuffled = ArrayTools.shuffle(items.ToArray());
            items = new List<T>(shuffled);
            remaining = items.Count;
        }

        public T getNext() {
            if(remaining == 0) {
                shuffleAll();
            }
            remaining--;
            return items[remaining];
        }
    }
}
