/*
 * Internal BattleHero subtype that adds nothing but an empty constructor.
 */
namespace core
{
	internal class BattleHeroDooling : BattleHero
	{
		public BattleHeroDooling () {

		}
	}
}
