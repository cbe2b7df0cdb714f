/*
 * Holds one record's name, flags, owner, parent and group ids, sort order, capacity and a list of
 * child ids. Adding children is gated by CanAddChild, which consults the optional Category's
 * member limit, and duplicate ids are skipped. Names go through TrySetName, which asks the
 * Category whether the name is already taken. CompareTo orders records by Name so collections of
 * them can be sorted.
 */
using System;
using System.Collections.Generic;

public sealed class ItemRecord : IComparable
{
    public ItemRecord()
    {
        this.ID = 0;
        this.Name = null;
        this.SetActive(true);
        this.SetReadOnly(true);
        this.SetOwnerId(IdName.GetFirst().ID);
        this.SetParentId(IdName.GetFirst().ID);
        this.SetSortOrder(0);
        this.SetGroupId(IdName.GetSecond().ID);
        this.SetCapacity(2000);
        // The list is seeded with one id, so a fresh record reports a GetChildCount() of 1, not 0,
        // and that id counts toward a category's member limit.
        this.children = new List<int>();
        this.children.Add(SignalItem.GetSecondSpecialId());
    }

    internal static int GetNameLimit()
    {
        return 255;
    }

    internal bool CanAddChild()
    {
        // With no category there is no limit; otherwise the child count must stay below the
        // category's member limit.
        return this.GetCategory() == null || (this.children != null && this.children.Count < this.GetCategory().GetMemberLimit());
    }

    public int ID { get; set; }

    public string Name { get; set; }

    internal Category GetCategory()
    {
        return this.category;
    }

    internal void SetCategory(Category value)
    {
        this.category = value;
    }

    internal bool IsActive()
    {
        return this.active;
    }

    internal void SetActive(bool value)
    {
        this.active = value;
    }

    internal bool IsReadOnly()
    {
        return this.readOnly;
    }

    internal void SetReadOnly(bool value)
    {
        this.readOnly = value;
    }

    internal int GetOwnerId()
    {
        return this.ownerId;
    }

    internal void SetOwnerId(int value)
    {
        this.ownerId = value;
    }

    internal int GetParentId()
    {
        return this.parentId;
    }

    internal void SetParentId(int value)
    {
        this.parentId = value;
    }

    internal int GetSortOrder()
    {
        return this.sortOrder;
    }

    internal void SetSortOrder(int value)
    {
        this.sortOrder = value;
    }

    internal int GetGroupId()
    {
        return this.groupId;
    }

    internal void SetGroupId(int value)
    {
        this.groupId = value;
    }

    internal int GetCapacity()
    {
        return this.capacity;
    }

    internal void SetCapacity(int value)
    {
        this.capacity = value;
    }

    internal int GetChildCount()
    {
        return this.children.Count;
    }

    /// <summary>
    /// The index must lie in 0..GetChildCount()-1 or the List throws ArgumentOutOfRangeException;
    /// the setter writes directly, so it skips both the member limit and the duplicate check in
    /// AddChild.
    /// </summary>
    internal int this[int index]
    {
        get
        {
            return this.children[index];
        }
        set
        {
            this.children[index] = value;
        }
    }

    /// <summary>
    /// Does nothing, and reports nothing, when the limit is reached or the id is already present.
    /// With a member limit of 3 and children [a, b], adding c succeeds because 2 &lt; 3, then any
    /// later add is dropped because 3 &lt; 3 fails.
    /// </summary>
    public void AddChild(int childId)
    {
        if (this.CanAddChild() && !this.children.Contains(childId))
        {
            this.children.Add(childId);
        }
    }

    public bool ContainsChild(int childId)
    {
        for (int i = 0; i < this.children.Count; i++)
        {
            if (this.children[i] == childId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// When a category is set, the name is accepted only if ContainsName returns false; without a
    /// category any name, null included, is taken.
    /// </summary>
    public bool TrySetName(string name)
    {
        if (this.GetCategory() != null)
        {
            if (!this.GetCategory().ContainsName(name))
            {
                this.Name = name;
                return true;
            }
            return false;
        }
        this.Name = name;
        return true;
    }

    /// <summary>
    /// Removes only the first matching id and returns false when none is found; the seeded default
    /// child can be removed like any other.
    /// </summary>
    public bool RemoveChild(int childId)
    {
        return this.children.Remove(childId);
    }

    public void ClearChildren()
    {
        this.children.Clear();
    }

    /// <summary>
    /// A null or non-ItemRecord argument sorts before this record; otherwise ordering follows the
    /// culture-sensitive string comparison of Name, where a null Name sorts first.
    /// </summary>
    public int CompareTo(object obj)
    {
        if ((obj as ItemRecord) == null)
        {
            return 1;
        }
        // Both sides are ItemRecords here; a record with a null Name compares below one named "a",
        // and two null names compare equal.
        return string.Compare(this.Name, (obj as ItemRecord).Name);
    }

    /// <summary>
    /// Set in the constructor and never reassigned here, yet CanAddChild still checks it for null.
    /// </summary>
    private List<int> children;

    /// <summary>
    /// Null means no member limit and no name uniqueness check.
    /// </summary>
    private Category category;

    private bool active;

    private bool readOnly;

    private int ownerId;

    private int parentId;

    private int sortOrder;

    private int groupId;

    private int capacity;
}
