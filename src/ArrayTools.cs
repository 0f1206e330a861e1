using UnityEngine;

public static class ArrayTools {

    public static T getRandomFromArray<T>(T[] _array) {
        return _array[Random.Range(0, _array.Length)];
    }

    /// <summary>
    /// Shuffles the array in place and returns it.
    /// </summary>
    public static T[] shuffle<T>(T[] _array) {
        for(int i = _array.Length - 1; i > 0; i--) {
            int j = Random.Range(0, i + 1);
            T swap = _array[i];
            _array[i] = _array[j];
            _array[j] = swap;
        }
        return _array;
    }
}
