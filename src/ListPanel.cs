/*
 * Lays out child UI objects as a vertical list. Every add, insert, indexed set or removal
 * reparents the item under this object and calls Revalidate, which stacks the items downward from
 * the top by each RectTransform's height plus padding. Clear destroys the GameObjects rather than
 * only dropping them. The other IList members forward to the inner list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ListPanel : MonoBehaviour, IList<GameObject> {
    [SerializeField]
    private Vector2 padding;
    /// <summary>
    /// List order is display order: index 0 sits at offset 0 and each later item sits lower.
    /// </summary>
    private List<GameObject> contents = new List<GameObject>();

    public int Count {
        get {
            return contents.Count;
        }

        private set {}
    }

    public bool IsReadOnly => ((ICollection<GameObject>) contents).IsReadOnly;

    public GameObject this[int index] {
        get {
            return contents[index];
        }
        set {
            contents[index] = value;
            value.transform.SetParent(transform);
            Revalidate(index);
        }
    }

    public void Add(GameObject obj) {
        contents.Add(obj);
        obj.transform.SetParent(transform);
        // The name is the new Count, so the first item added is named "1", the second "2".
        obj.name = Count + "";
        Revalidate(contents.Count-1);
    }

    public bool Remove(GameObject obj) {
        int id = IndexOf(obj);
        if (id == -1)
            return false;

        contents.Remove(obj);
        Revalidate(id);
        
        return true;
    }

    public void RemoveAt(int index) {
        contents.RemoveAt(index);
        Revalidate(index);
    }

    public void Clear() {
        foreach (GameObject obj in contents) {
            Destroy(obj);
        }

        contents.Clear();
    }

    public void Insert(int index, GameObject item) {
        contents.Insert(index, item);
        item.transform.SetParent(transform);
        // Layout restarts one slot before the inserted index, and Revalidate clamps an insert at 0
        // back up to 0.
        Revalidate(index-1);
    }

    /// <summary>
    /// Sums the heights of the items before startIndex to find the starting offset, then places
    /// each later item at padding.x and steps down by its height plus padding.y. With padding (5,2)
    /// and heights 20 and 30, item 0 goes to (5,0), item 1 to (5,-22) and a third item to (5,-54).
    /// </summary>
    private void Revalidate(int startIndex) {

        //Clamp within bounds; Count means nothing to reposition, as after the last item is removed
        startIndex = Mathf.Clamp(startIndex, 0, Count);

        RectTransform rt;
        float offsetY = 0;
        for (int i = 0; i < startIndex; i++) {
            rt = (RectTransform) (this[i].transform);
            offsetY -= rt.rect.height + padding.y;
        }

        for (int i = startIndex; i < Count; i++) {
            rt = (RectTransform)(this[i].transform);

            rt.localPosition = new Vector3(padding.x, offsetY, 0);

            offsetY -= rt.rect.height + padding.y;
        }

    }

    #region List Methods

    public int IndexOf(GameObject item) {
        return contents.IndexOf(item);
    }

    public bool Contains(GameObject item) {
        return contents.Contains(item);
    }

    public void CopyTo(GameObject[] array, int arrayIndex) {
        contents.CopyTo(array, arrayIndex);
    }

    public IEnumerator<GameObject> GetEnumerator() {
        return contents.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator() {
        return contents.GetEnumerator();
    }
    #endregion

}
