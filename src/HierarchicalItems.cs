/*
 * Keeps the SignalItems that belong to one CallGroup, whose channel collection is a root shared
 * with other lists. Each item has an index (signal number), an order and a name. Indexes and names
 * are checked against the whole root, but orders only against this list. Add and CreateChildItem
 * assign the first free values within the owner's limits and add a suffix to clashing names.
 * Lookups are linear scans. The indexer and RemoveAt work by signal number rather than by list
 * position, and Remove clears the item's back-reference.
 */
using System;
using System.Collections;
using System.Text;

// ReSharper disable once CheckNamespace
public sealed class HierarchicalItems : System.Collections.CollectionBase {
    /// <summary>
    /// The constructor rejects null, but SetOwner(null) can still clear this field, and the
    /// null-owner checks below cover that case.
    /// </summary>
    private CallGroup owner;

    public HierarchicalItems(CallGroup group) {
        if (group != null) {
            SetOwner(group);
            return;
        }

        throw new ArgumentNullException();
    }

    public CallGroup GetOwner() {
        return owner;
    }

    public void SetOwner(CallGroup group) {
        owner = group;
    }

    public ChannelCollection GetRootNode() {
        if (GetOwner() == null) {
            return null;
        }

        return GetOwner().GetChannels();
    }

    /// <summary>
    /// Looks up an item by its signal number, not its list position, and returns null when no item
    /// has that number.
    /// </summary>
    public SignalItem this[int index] {
        get {
            return FindByIndex(index);
        }
    }

    public SignalItem GetByName(string name) {
        return FindByName(name);
    }

    /// <summary>
    /// The new item is returned but not added. Without an owner or channel collection it is a bare
    /// item with default values, and it is null when the owner cannot add items.
    /// </summary>
    public SignalItem CreateChildItem() {
        if (GetOwner() == null || GetOwner().GetChannels() == null) {
            return new SignalItem();
        }

        if (GetOwner().CanAddItems()) {
            var item = new SignalItem();
            item.SetIndex(GetFirstFreeIndex());
            item.SetOrder(GetFirstFreeOrder());
            // The channels' title is used as the numeric format string, so index 0 is formatted as
            // the number 1 using that pattern.
            string name = (item.GetIndex() + 1).ToString(GetOwner().GetChannels().GetTitle());

            if (GetRootNode().ContainsSignalName(name)) {
                item.SetName(GenerateUniqueKey(name));
            }
            else {
                item.SetName(name);
            }

            return item;
        }

        return null;
    }

    /// <summary>
    /// Scans signal numbers from 0 to MaxSignalCount-1 across the whole root and returns 0 when all
    /// of them are in use.
    /// </summary>
    public int GetFirstFreeIndex() {
        for (int index = 0; index < GetOwner().GetChannels().MaxSignalCount(); index++) {
            if (!GetRootNode().ContainsSignalNumber(index)) {
                return index;
            }
        }

        return 0;
    }

    /// <summary>
    /// Orders start at 1 and only this list is checked. For example, with orders 1, 2 and 4 present
    /// it returns 3. It returns 0 when every order from 1 to MaxCallCount is taken.
    /// </summary>
    public int GetFirstFreeOrder() {
        for (int order = 1; order <= GetOwner().GetChannels().MaxCallCount(); order++) {
            if (!ContainsOrder(order)) {
                return order;
            }
        }

        return 0;
    }

    /// <summary>
    /// Tries counters 1, 2, 3 and so on. The name is cut to 8 minus the suffix length before the
    /// suffix is appended, so a 2-character suffix leaves 6 characters of the name. The first key
    /// that no signal in the root uses is returned.
    /// </summary>
    public string GenerateUniqueKey(string name) {
        int number = 1;

        while (true) {
            string suffix = StringDecoder.GetString(1914264140) + number,
                   key = LocalizedStrings.ShortenLabel(name, 8 - suffix.Length) + suffix;

            if (!GetRootNode().ContainsSignalName(key)) {
                return key;
            }

            number++;
        }
    }

    /// <summary>
    /// Anything that is not a SignalItem, including null, is rejected with false.
    /// </summary>
    public bool AddObject(object value) {
        var item = value as SignalItem;
        return item != null && Add(item);
    }

    public bool Add(SignalItem item) {
        if (item != null) {
            // If the item is already in this list, nothing changes and the call still counts as
            // success.
            if (item.GetItems() == this) {
                return true;
            }

            // With no root to check against, the item takes index 0 and order Count+1, and its
            // name is neither set nor checked.
            if (GetRootNode() == null) {
                item.Detach();
                item.SetIndex(0);
                item.SetOrder(InnerList.Count + 1);
                item.SetItems(this);
                InnerList.Add(item);
            }
            else {
                // An item from the same root already has an index and name that fit there, so only
                // a free order is assigned, provided the owner can take more items.
                if (item.GetChannels() == GetRootNode()) {
                    if (GetOwner().CanAddItems()) {
                        item.Detach();
                        item.SetOrder(GetFirstFreeOrder());
                        item.SetItems(this);
                        InnerList.Add(item);
                    }
                    else {
                        return false;
                    }
                }
                else if (GetOwner().CanAddItems() && GetRootNode().HasSpareSignalSlots()) {
                    item.Detach();

                    if (GetRootNode().ContainsSignalNumber(item.GetIndex())) {
                        item.SetIndex(GetFirstFreeIndex());
                    }

                    if (item.GetOrder() == 0 || ContainsOrder(item.GetOrder())) {
                        item.SetOrder(GetFirstFreeOrder());
                    }

                    // The name is built after the index is settled, so a generated name matches
                    // the number the item ends up with.
                    if (string.IsNullOrEmpty(item.GetName())) {
                        int number = item.GetIndex() + 1;
                        item.SetName(number.ToString(GetOwner().GetChannels().GetTitle()));
                    }

                    if (GetRootNode()
                            .ContainsSignalName(item.GetName())) {
                        item.SetName(GenerateUniqueKey(item.GetName()));
                    }

                    item.SetItems(this);
                    InnerList.Add(item);
                }
                else {
                    return false;
                }
            }
        }
        else {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Only this list is searched; index assignment uses the root-wide ContainsSignalNumber
    /// instead.
    /// </summary>
    public bool ContainsIndex(int index) {
        foreach (SignalItem item in InnerList) {
            int itemIndex = item.GetIndex();

            if (!itemIndex.Equals(index)) {
                continue;
            }

            return true;
        }

        return false;
    }

    public bool ContainsOrder(int order) {
        foreach (SignalItem item in InnerList) {
            int itemOrder = item.GetOrder();

            if (!itemOrder.Equals(order)) {
                continue;
            }

            return true;
        }

        return false;
    }

    public bool ContainsName(string name) {
        foreach (SignalItem item in InnerList) {
            if (item.GetName().Equals(name)) {
                return true;
            }
        }

        return false;
    }

    public int IndexOfItem(SignalItem item) {
        return InnerList.IndexOf(item);
    }

    private SignalItem FindByIndex(int index) {
        foreach (SignalItem item in InnerList) {
            int itemIndex = item.GetIndex();

            if (!itemIndex.Equals(index)) {
                continue;
            }

            return item;
        }

        return null;
    }

    /// <summary>
    /// Gets the item with the given order number.
    /// </summary>
    /// <param name="order">The order number</param>
    /// <returns>The item with that number, otherwise null</returns>
    public SignalItem FindByOrder(int order) {
        foreach (SignalItem item in InnerList) {
            int itemOrder = item.GetOrder();

            if (!itemOrder.Equals(order)) {
                continue;
            }

            return item;
        }

        return null;
    }

    private SignalItem FindByName(string name) {
        foreach (SignalItem item in InnerList) {
            if (!item.GetName().Equals(name)) {
                continue;
            }

            return item;
        }

        return null;
    }

    public void SortByName() {
        if (Count <= 1) {
            return;
        }

        InnerList.Sort(new NameComparer());
    }

    /// <summary>
    /// Non-SignalItem entries sort before items. Names are compared through string.CompareTo, which
    /// uses the current culture.
    /// </summary>
    private sealed class NameComparer : IComparer {
        public int Compare(object x, object y) {
            var first = x as SignalItem;
            var second = y as SignalItem;

            if (first == null || second == null) {
                return first != null ? 1 : -1;
            }

            return first.GetName().CompareTo(second.GetName());
        }
    }

    /// <summary>
    /// Sorts by the items' numbers (indexes).
    /// </summary>
    public void SortByNumber() {
        if (Count <= 1) {
            return;
        }

        InnerList.Sort(new NumberComparer());
    }

    private sealed class NumberComparer : IComparer {
        public int Compare(object x, object y) {
            return ((SignalItem)x).GetIndex().CompareTo(((SignalItem)y).GetIndex());
        }
    }

    public void SortByOrder() {
        if (Count <= 1) {
            return;
        }

        InnerList.Sort(new OrderComparer());
    }

    /// <summary>
    /// Sorts by ascending order and breaks ties by name; non-SignalItem entries sort first.
    /// </summary>
    internal sealed class OrderComparer : IComparer {
        public int Compare(object x, object y) {
            var first = x as SignalItem;
            var second = y as SignalItem;

            if ((first == null) || second == null) {
                return first != null ? 1 : -1;
            }

            if (first.GetOrder() != second.GetOrder()) {
                return first.GetOrder().CompareTo(second.GetOrder());
            }

            return first.GetName().CompareTo(second.GetName());
        }
    }

    /// <summary>
    /// Hides CollectionBase.RemoveAt. The argument is a signal number, and nothing happens when no
    /// item has that number or the list has no owner.
    /// </summary>
    public new void RemoveAt(int index) {
        SignalItem item = this[index];

        if (item == null) {
            return;
        }

        if (GetOwner() == null) {
            return;
        }

        Remove(item);
    }

    /// <summary>
    /// Removes from this list and clears the item's collection reference when it points here, so
    /// the item can be added again.
    /// </summary>
    public void Remove(SignalItem item) {
        if (item == null) {
            return;
        }

        InnerList.Remove(item);

        if (item.GetItems() == this) {
            item.SetItems(null);
        }
    }
};
