// Stand-in for the game server's GM tools that send notices and grants: the operator's console lines NoticePush and
// GMPush (Operator.cs). A grant is kept on the player too, so later answers agree with it.
using System;
using common;
using slg_message;

namespace GameServer
{
    partial class Session
    {
        static void RegisterNotices()
        {
            // NoticePush <Normal_Message|Emergecy_Message|Server_Close|Champion_Change> <text>
            Line("NoticePush", (s, a) => s.Push("NoticePush", new notice_push
            {
                type = Enum.Parse<message_push_type>(a[0]),
                notice = new notice { content = string.Join(" ", a[1..]), begTime = Now }
            }));
            // GMPush <hero|skill|forge|medal> <id>, GMPush cup <change>
            Line("GMPush", (s, a) => s.Push("GMPush", s.Grant(a[0], int.Parse(a[1]))));
        }

        gm_push Grant(string what, int value)
        {
            gm_push push = new gm_push();
            unlock_info unlock = new unlock_info();
            switch (what)
            {
                case "hero":
                    // one card of the hero, as the DefaultHero rows give
                    hero h = _player.heros.Find(x => x.ID == value);
                    if (h == null)
                    {
                        _player.heros.Add(h = new hero { UID = store.NewId(), ID = value, Level = 1, Piece = 1 });
                    }
                    unlock.unlock_hero.Add(new simple_hero { hero_uid = h.UID, itemid = value, count = 1 });
                    push.unlock = unlock;
                    break;
                case "skill":
                    if (!_player.skills.Exists(x => x.ID == value))
                    {
                        _player.skills.Add(new extra_skill { ID = value });
                    }
                    unlock.unlock_skill.Add(new extra_skill { ID = value });
                    push.unlock = unlock;
                    break;
                case "forge":
                    if (!_player.forges.Exists(x => x.ID == value))
                    {
                        _player.forges.Add(new forge { ID = value });
                    }
                    unlock.unlock_forge.Add(new forge { ID = value });
                    push.unlock = unlock;
                    break;
                case "cup":
                    _player.Cup += value;
                    push.adjust_cup = value;
                    break;
                case "medal":
                    _player.medals.Add(value);
                    push.medal = value;
                    break;
            }
            return push;
        }
    }
}
