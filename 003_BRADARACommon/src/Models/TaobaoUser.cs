/*
 * Protobuf-net contract pairing a nickname with its cookie string and a TaobaoSubwayInfo; member
 * numbers 1 to 3 are the wire tags, so renumbering them breaks reading data serialized earlier.
 */
using ProtoBuf;

namespace BRADARA.Common.Models
{
    [ProtoContract]
    public class TaobaoUser
    {
        private string nickName;
        private string taobaoCookie;
        private TaobaoSubwayInfo subwayInfo;

        [ProtoMember(1)]
        public string NickName { get => nickName; set => nickName = value; }
        [ProtoMember(2)]
        public string TaobaoCookie { get => taobaoCookie; set => taobaoCookie = value; }
        [ProtoMember(3)]
        public TaobaoSubwayInfo SubwayInfo { get => subwayInfo; set => subwayInfo = value; }
    }
}
