/*
 * Represents a single cell of the battle board view. It stores the cell's index and centre, keeps
 * a list of the map units standing in it, and answers placement and blocking questions about them.
 * Placement uses the game's mutex table, keyed by unit type and, for heroes and towers, camp
 * relation. Movement checks look for enemy heroes, enemy towers and blocks. The cell also drives
 * its highlight visuals: attack and move tweens, under-attack effects on units, and a path sprite
 * that is chosen and rotated from the neighbouring cells of a route.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using common;
namespace core
{
    public class Grid : MonoBehaviour
    {
        
        /// <summary>
        /// Names the side of this cell on which a neighbouring path cell lies; NONE means there is
        /// no neighbour, or the neighbour is not one orthogonal step away.
        /// </summary>
        private enum GridRelation
        {
            NONE = 0,
            UP = 1,
            DOWN = 2,
            LEFT = 3,
            RIGHT = 4,
        }
        
        [SerializeField] private Index _index;
        /// <summary>
        /// Holds the cell centre with z pulled to -0.2; it is set by Init and read through anchor.
        /// </summary>
        [SerializeField] private Vector3 _anchor;
        /// <summary>
        /// Holds the units currently in the cell. The units property hands out copies, while Add,
        /// Remove, Clear and InGrid work on this list directly.
        /// </summary>
        [SerializeField] private List<MapUnit> _units;
        [SerializeField] private Vector3 _size;

        /// <summary>
        /// Is found in Awake on the grandparent transform, so realIndex only works once Awake has
        /// run and that object carries a Map.
        /// </summary>
        private Map _map;
        
		public UIPlayTween markAttackPlay;
        public SpriteRenderer markAttack;

        public GameObject movableTween;
        public GameObject unmovableTween;
        public UIPlayTween markMovePlay;

        public SpriteRenderer markLine;
        public Sprite markLine1;
        public Sprite markLine2;
        public Sprite markLine3;
        public Sprite markLine4;
        
        /// <summary>
        /// Marks "no neighbour" for MarkMoveLine, telling a path end apart from a real adjacent
        /// cell.
        /// </summary>
        public static Index NULL_INDEX = new Index() { col = int.MaxValue, row = int.MaxValue };
        
        void Awake()
        {
            _map = transform.parent.parent.gameObject.GetComponent<Map>();
        }
        
        /// <summary>
        /// Places the cell from its lower-left corner: the transform moves to the centre and is
        /// scaled to the cell size in x and y, leaving z scale as it was. For example, left_bottom
        /// (0,0,0) and size (2,1,z) give position (1,0.5,0), anchor (1,0.5,-0.2) and scale x 2, y
        /// 1.
        /// </summary>
        public void Init(Vector3 left_bottom, Index index, Vector3 size)
        {
            _index = index;
            _size = size;
            Vector3 pos = new Vector3();
            pos.x = left_bottom.x + size.x * 0.5f;
            pos.y = left_bottom.y + size.y * 0.5f;
            pos.z = left_bottom.z;
            transform.position = pos;
            _anchor = pos;
            _anchor.z = -0.2f;
            Vector3 s = transform.localScale;
            s.x = size.x;
            s.y = size.y;
            transform.localScale = s;
        }
        
        public Index index
        {
            get
            {
                return _index;
            }
        }

        /// <summary>
        /// Returns the board index that the Map's IndexByView produces from this view index.
        /// </summary>
        public Index realIndex
        {
            get
            {
                return _map.IndexByView(_index);
            }
        }
        
        public Vector3 anchor
        {
            get
            {
                return _anchor;
            }
        }
        
        public bool empty
        {
            get
            {
                return _units.Count == 0;
            }
        }
        
        /// <summary>
        /// Empty cells accept anything. Otherwise only the first unit is compared: a different type
        /// looks up mutexMap[key1][key2], while the same type, or a null first unit, gives false.
        /// For example, a hero arriving where the first unit is an enemy tower looks up
        /// ["HeroFalse"]["TowerFalse"].
        /// </summary>
        public bool CanBeSet(battle_unit.unit_type btype, Camp camp)
        {
            if(empty == true)
            {
                return true;
            }
            if(units[0] != null && btype != units[0].Type)
            {
                string key1 = btype.ToString();
                // Hero and tower keys add whether the camps match, e.g. "HeroTrue" for an
                // ally.
                if(btype == battle_unit.unit_type.Hero)
                {
                    bool c = (camp == units[0].camp);
                    key1 = btype.ToString() + c.ToString();
                }
                if(btype == battle_unit.unit_type.Tower)
                {
                    bool c = (camp == units[0].camp);
                    key1 = btype.ToString() + c.ToString();
                }
                
                // key2 reuses the same camp comparison as key1, so when both are suffixed they
                // carry the same True/False.
                string key2 = units[0].Type.ToString();
                if(units[0].Type == battle_unit.unit_type.Hero)
                {
                    bool c = (camp == units[0].camp);
                    key2 = units[0].Type.ToString() + c.ToString();
                }
                if(units[0].Type == battle_unit.unit_type.Tower)
                {
                    bool c = (camp == units[0].camp);
                    key2 = units[0].Type.ToString() + c.ToString();
                }
                Debug.Log("key1 " +key1 + "    key2 " + key2 + "->" + Game.instance.mutexMap[key1][key2]);
                return Game.instance.mutexMap[key1][key2];
            }

            return false;
        }
        
        /// <summary>
        /// A unit already in the cell may always stay; for any other unit, the type and camp check
        /// decides.
        /// </summary>
        public bool CanBeSet(MapUnit unit)
        {
            if(units.IndexOf(unit) != -1)
            {
                return true;
            }
            return CanBeSet(unit.Type, unit.camp);
            
        }
        /// <summary>
        /// Returns true as soon as any unit of another camp is present, whatever its type; an empty
        /// cell gives false.
        /// </summary>
        public bool HasEnemy(MapUnit unit)
        {
            for (int i = 0; i < units.Count; i++)
            {
                if(units[i].camp != unit.camp)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Works like HasEnemy, but only enemy heroes count; enemy towers and blocks do not.
        /// </summary>
        public bool HasHeroEnemy(MapUnit unit)
        {
            for (int i = 0; i < units.Count; i++)
            {
                if(units[i].camp != unit.camp &&
                   units[i].Type == battle_unit.unit_type.Hero)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Enemy heroes, enemy towers and any Block unit stop movement through the cell.
        /// </summary>
        public bool Block(MapUnit unit)
        {
            // A unit's own heroes and towers never stop it, while a Block of either camp does; an
            // empty cell returns false.
            for (int i = 0; i < units.Count; i++)
            {
                if((units[i].camp != unit.camp &&
                    units[i].Type == battle_unit.unit_type.Hero) 
                   ||
                   units[i].Type == battle_unit.unit_type.Block 
                   ||
                   (units[i].camp != unit.camp && 
                    units[i].Type == battle_unit.unit_type.Tower))
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Counts heroes of either camp.
        /// </summary>
        private bool HasHero()
        {
            for (int i = 0; i < units.Count; i++)
            {
                if(units[i].Type == battle_unit.unit_type.Hero )
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Builds a fresh copy on each access, so callers can change the result without touching
        /// the cell; every read allocates a new list.
        /// </summary>
        public List<MapUnit> units
        {
            get
            {
                return new List<MapUnit>(_units);
            }
        }
        public void Clear()
        {
            _units.Clear();
        }
        public void Add(MapUnit unit)
        {
            _units.Add(unit);
        }
        public void Remove(MapUnit unit)
        {
            _units.Remove(unit);
        }
        
        /// <summary>
        /// Tests membership on the cell's own list, making no copy.
        /// </summary>
        public bool InGrid(MapUnit unit)
        {
            return !(_units.IndexOf(unit) == -1);
        }
        
      
        /// <summary>
        /// Tints the attack marker, then runs the same marking as the overload below.
        /// </summary>
        public void MarkAttack(Color c, util.functional_ret<MapUnit, bool> targetable)
        {
            markAttack.color = c;     
            MarkAttack(targetable);
        }

        /// <summary>
        /// Plays the attack tween forward and shows the under-attack effect on each unit the
        /// predicate accepts. Only heroes and towers get an effect; accepted units of other types
        /// are passed over.
        /// </summary>
        public void MarkAttack(util.functional_ret<MapUnit, bool> targetable)
        {
			markAttackPlay.Play(true);
            foreach(var item in _units)
            {
                if(targetable(item))
                {
                    if(item.Type == battle_unit.unit_type.Hero)
                    {
                        item.hero.ShowUnderAttactEffect();
                    }
					else if(item.Type == battle_unit.unit_type.Tower)
					{
						item.tower.ShowUnderAttactEffect();
					}
                }
            }
        }
        /// <summary>
        /// Mirrors MarkAttack: it plays the tween backwards and hides the effects, using the
        /// predicate to pick the units.
        /// </summary>
        public void UnmarkAttack(util.functional_ret<MapUnit, bool> targetable)
        {
			markAttackPlay.Play(false);
            foreach(var item in _units)
            {
                if(targetable(item))
                {
                    if(item.Type == battle_unit.unit_type.Hero)
                    {
                        item.hero.HidUnderAttactEffect();
                    }
					else if(item.Type == battle_unit.unit_type.Tower)
					{
						item.tower.HidUnderAttactEffect();
					}
                }
            }
        }

        /// <summary>
        /// Points the shared tween at the movable or unmovable object before playing, so each call
        /// animates only one of the two.
        /// </summary>
        public void MarkMovable(bool movable)
        {
            if(movable)
            {
                markMovePlay.tweenTarget = movableTween;
            }
            else
            {
                markMovePlay.tweenTarget = unmovableTween;
            }
            markMovePlay.Play(true);
            
        }
        
        /// <summary>
        /// Plays backwards on whichever target MarkMovable set last.
        /// </summary>
        public void UnmarkMovable()
        {
            markMovePlay.Play(false);
        }

        /// <summary>
        /// Draws this cell's piece of a move path, where index1 is the previous cell and index2 the
        /// next, and either may be NULL_INDEX. The sprite becomes a start cap, end cap, straight or
        /// corner, rotated toward the neighbours, and the line is made fully opaque.
        /// </summary>
        public void MarkMoveLine(Index index1, Index index2)
        {
            GridRelation relation1 = GridRelation.NONE;
            if(index1 != NULL_INDEX)
            {
                // If this cell minus the previous one equals up_dir, this cell lies one step up
                // from it, so the previous cell is on the DOWN side; each branch inverts the
                // direction in the same way.
                Index i = _index - index1;
                if(i == Index.up_dir)
                {
                    relation1 = GridRelation.DOWN;
                }
                else if(i == Index.down_dir)
                {
                    relation1 = GridRelation.UP;
                }
                else if(i == Index.left_dir)
                {
                    relation1 = GridRelation.RIGHT;
                }
                else if(i == Index.right_dir)
                {
                    relation1 = GridRelation.LEFT;
                }
            }

            GridRelation relation2 = GridRelation.NONE;
            if(index2 != NULL_INDEX)
            {
                // Here the difference runs from this cell to the next, so directions map straight
                // across: up_dir gives UP.
                Index i = index2 - _index;
                if(i == Index.up_dir)
                {
                    relation2 = GridRelation.UP;
                }
                else if(i == Index.down_dir)
                {
	                relation2 = GridRelation.DOWN;
                }
                else if(i == Index.left_dir)
                {
                    relation2 = GridRelation.LEFT;

                }
                else if(i == Index.right_dir)
                {
                    relation2 = GridRelation.RIGHT;

                }
            }

            // With no previous cell, the start sprite turns toward the next cell. If both
            // neighbours are NONE, no case matches and the earlier rotation stays.
            if(relation1 == GridRelation.NONE)//开始
            {
                markLine.sprite = markLine4;
                switch(relation2)
                {
                    case GridRelation.UP:
                    {
                        markLine.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 90.0f);
       
                        break;
                    }          
                    case GridRelation.DOWN:
                    {
                        markLine.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 270.0f);
                        break;
                    }
                    case GridRelation.LEFT:
                    {
                        markLine.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 180.0f);
                        break;                       
                    }
                    case GridRelation.RIGHT:
                    {
                        markLine.transform.localEulerAngles = Vector3.one;
                        break;
                    }               
                }
            }
            else if(relation2 == GridRelation.NONE)//结尾
            {
                // With no next cell, the end sprite turns to face the previous cell.
                markLine.sprite = markLine1;
                switch(relation1)
                {
                    case GridRelation.UP:
                    {
                        markLine.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 180.0f);
                        break;
                    }          
                    case GridRelation.DOWN:
                    {
                        markLine.transform.localEulerAngles = Vector3.one;
                        break;
                    }
                    case GridRelation.LEFT:
                    {
                        markLine.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 270.0f);
                        break;                       
                    }
                    case GridRelation.RIGHT:
                    {
                        markLine.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 90.0f);
                        break;
                    }               
                }
            }
            else if(relation1 == GridRelation.UP && relation2 == GridRelation.DOWN ||
                    relation1 == GridRelation.DOWN && relation2 == GridRelation.UP
                   )//直线
            {
                // A vertical run uses the straight sprite turned 90 degrees.
                markLine.sprite = markLine2;
                markLine.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 90.0f);
            }
            else if(relation1 == GridRelation.LEFT && relation2 == GridRelation.RIGHT ||
                    relation1 == GridRelation.RIGHT && relation2 == GridRelation.LEFT
                   )//直线
            {
                markLine.sprite = markLine2;
                markLine.transform.localEulerAngles = Vector3.one;
            }
            else if(relation1 == GridRelation.LEFT && relation2 == GridRelation.UP ||
                    relation1 == GridRelation.UP && relation2 == GridRelation.LEFT
                   )//拐弯
            {
                // Each corner pairing gets the corner sprite at one of four rotations; the order
                // of the two sides makes no difference.
                markLine.sprite = markLine3;
                markLine.transform.localEulerAngles = Vector3.one;
            }
            else if(relation1 == GridRelation.LEFT && relation2 == GridRelation.DOWN ||
                    relation1 == GridRelation.DOWN && relation2 == GridRelation.LEFT
                   )//拐弯
            {
                markLine.sprite = markLine3;
                markLine.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 90.0f);
            }
            else if(relation1 == GridRelation.RIGHT && relation2 == GridRelation.UP ||
                    relation1 == GridRelation.UP && relation2 == GridRelation.RIGHT
                   )//拐弯
            {
                markLine.sprite = markLine3;
                markLine.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 270.0f);
            }
            else if(relation1 == GridRelation.RIGHT && relation2 == GridRelation.DOWN ||
                    relation1 == GridRelation.DOWN && relation2 == GridRelation.RIGHT
                   )//拐弯
            {
                markLine.sprite = markLine3;
                markLine.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 180.0f);
            }
            // Any pair not listed, such as both neighbours on the same side, leaves the sprite and
            // rotation as they were, yet the piece still becomes visible here.
            var cc = markLine.color;
            cc.a = 1.0f;
            markLine.color = cc;
        }
        
        /// <summary>
        /// Hides the path piece through alpha only; the sprite and rotation stay in place for the
        /// next MarkMoveLine.
        /// </summary>
        public void UnmarkMoveLine()
        {
            var cc = markLine.color;
            cc.a = 0.0f;
            markLine.color = cc;
        }
        
        /// <summary>
        /// Builds debug text: the index followed by the tab-separated object names of the units.
        /// </summary>
        public override string ToString()
        {
            string str = " grid " + _index;
            foreach (var item in _units)
            {
                str += "\t";
                str += item.transform.name;
            }

            return str;
        }
        
    }
}
