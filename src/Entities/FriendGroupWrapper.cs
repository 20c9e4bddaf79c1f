namespace velveTo.Entities
{
    /// <summary>
    /// Shows a friend group by its name in a list or combo box.
    /// </summary>
    public class FriendGroupWrapper
    {
        public obbeRa.FriendGroup _group;

        public FriendGroupWrapper(obbeRa.FriendGroup group)
        {
            _group = group;
        }

        public int id
        {
            get { return _group.id; }
        }

        public override string ToString()
        {
            return _group.name;
        }
    }
}
