/*
 * Checks the generated protobuf-net serializer gen_serializer_proj: a nested message round trip,
 * fields the contract does not declare kept on read and write, an enum number outside the contract
 * refused, and byte-for-byte equality with RuntimeTypeModel.Create(), which builds the contract
 * from the attributes at run time. Bytes serializes with whichever model it is given, while Read
 * always deserializes with the generated Model, so comparing the two models' output checks that
 * both write the same wire format.
 */
using System.IO;
using System.Linq;
using common;
using ProtoBuf;
using ProtoBuf.Meta;
using slg_message;
using Xunit;

namespace Tests
{
    public class ProtocolTests
    {
        /// <summary>
        /// A single generated model is shared by all facts; it is only used to serialize and
        /// deserialize.
        /// </summary>
        static readonly gen_serializer_proj Model = new gen_serializer_proj();

        /// <summary>
        /// MemoryStream.ToArray returns only the bytes written, so the arrays can be compared
        /// directly.
        /// </summary>
        static byte[] Bytes(TypeModel model, object message)
        {
            var ms = new MemoryStream();
            model.Serialize(ms, message);
            return ms.ToArray();
        }

        static T Read<T>(byte[] bytes)
        {
            // Passing null as the existing value makes protobuf-net create a new T rather than
            // merge into an object.
            return (T)Model.Deserialize(new MemoryStream(bytes), null, typeof(T));
        }

        [Fact]
        public void NestedMessageRoundTrips()
        {
            // A negative delta_data and a non-default enum value make sure both are written and
            // read back unchanged.
            var eff = new opt_effected { hero_uid = 42, str_data = "hit", delta_camp = Camp.BLUE, delta_data = -7 };
            eff.buff_delta_data.Add(new battle_buff { buff_uid = 3, changeType = battle_buff.ChangeType.UPDATE, leftTurn = 2 });
            var sent = new battle_opt_response
            {
                err_code = new error_code { err_code = error_code.code.FAILED },
                eff_data = new battle_eff_data { remainsteps = 5 },
                log = "turn 1",
            };
            sent.eff_data.effs.Add(eff);

            byte[] bytes = Bytes(Model, sent);
            var got = Read<battle_opt_response>(bytes);

            Assert.Equal(error_code.code.FAILED, got.err_code.err_code);
            Assert.Equal("turn 1", got.log);
            Assert.Equal(5, got.eff_data.remainsteps);
            // effs_after_opt is never filled, so it must come back as an empty list and not null,
            // since Assert.Empty throws on null.
            Assert.Empty(got.eff_data.effs_after_opt);
            var e = Assert.Single(got.eff_data.effs);
            Assert.Equal(42, e.hero_uid);
            Assert.Equal("hit", e.str_data);
            Assert.Equal(Camp.BLUE, e.delta_camp);
            Assert.Equal(-7, e.delta_data);
            var b = Assert.Single(e.buff_delta_data);
            Assert.Equal(3, b.buff_uid);
            Assert.Equal(battle_buff.ChangeType.UPDATE, b.changeType);
            Assert.Equal(2, b.leftTurn);
            // the enum members carry the same wire numbers as the attribute-driven contract
            Assert.Equal(Bytes(RuntimeTypeModel.Create(), sent), bytes);
        }

        [Fact]
        public void UnknownFieldSurvivesReadAndWrite()
        {
            // player_id 300 is above 127, so its varint takes more than one byte.
            byte[] known = Bytes(Model, new login_request { player_id = 300 });
            // field 9 varint 77 and field 10 string "ok", which login_request does not declare
            byte[] sent = known.Concat(new byte[] { 0x48, 77, 0x52, 2, (byte)'o', (byte)'k' }).ToArray();

            var got = Read<login_request>(sent);

            Assert.Equal(300, got.player_id);
            // Writing the read message again must give the same bytes, so the undeclared fields
            // come back out after the known one in their original order.
            Assert.Equal(sent, Bytes(Model, got));
        }

        [Fact]
        public void EnumNumberOutsideTheContractIsRejected()
        {
            // friend_status_push: player_id = 1, status = 9 (friend_online_status has 1..3)
            Assert.Throws<ProtoException>(() => Read<friend_status_push>(new byte[] { 0x08, 1, 0x10, 9 }));
        }

        [Fact]
        public void FriendInfoMatchesAttributeContract()
        {
            var runtime = RuntimeTypeModel.Create();
            // cup = 0 is the default value and is not written by either model.
            var friend = new friend_info { player_id = 7, show_id = "A7", name = "ann", avatar = 2, cup = 0 };
            friend.msgs.Add(new friend_chat_push { player_id = 7, time = 1000, msg = "hi" });

            // status keeps its default OFFLINE_STATUS, which neither model writes
            Assert.Equal(slg_message.friend_online_status.OFFLINE_STATUS, friend.status);
            byte[] bytes = Bytes(Model, friend);
            Assert.Equal(Bytes(runtime, friend), bytes);
            Assert.Equal(slg_message.friend_online_status.OFFLINE_STATUS, Read<friend_info>(bytes).status);

            // Once status is not the default and unread_msg is set, both are written, and the two
            // models must still agree byte for byte.
            friend.status = slg_message.friend_online_status.CHALLENGE_STATUS;
            friend.unread_msg = true;
            bytes = Bytes(Model, friend);
            Assert.Equal(Bytes(runtime, friend), bytes);
            Assert.Equal(slg_message.friend_online_status.CHALLENGE_STATUS, Read<friend_info>(bytes).status);
        }
    }
}
