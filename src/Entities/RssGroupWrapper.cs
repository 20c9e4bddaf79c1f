/*
 * Wraps an RSS group so that anything displaying it through ToString shows the group's name.
 */
namespace velveTo.Entities
{
    public class RssGroupWrapper
    {
        public obbeRa.RssGroup _rssGroup;

        public RssGroupWrapper(obbeRa.RssGroup rssGroup)
        {
            _rssGroup = rssGroup;
        }

        public override string ToString()
        {
            return _rssGroup.name;
        }
    }
}
