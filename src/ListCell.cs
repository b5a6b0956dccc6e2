/*
 * Base for the list's cell views: updateData stores the bound index and item, then calls
 * refreshView, which subclasses override to redraw.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class ListCell : MonoBehaviour
{

    protected object data;

    protected int index = -1;

    public int getIndex()
    {
        return this.index;
    }

    public virtual void updateData(int index, object data)
    {
        this.index = index;
        this.data = data;
        this.refreshView();
    }

    protected virtual void refreshView() { }

}
