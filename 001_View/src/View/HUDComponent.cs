using System.Collections.Generic;
using UnityEngine;

namespace View
{
	/// <summary>
	/// HUD Text -- flies upwards and fades out, used for damage numbers and such.
	/// </summary>
	
	public class HUDComponent : MonoBehaviour
	{
		public GameObject meshText;
		
		//----------------------------
		/// <summary>
		/// Individual floating text entry.
		/// </summary>
		
		protected class Entry
		{
			public float time;
			/// <summary>
			/// Seconds the text holds still before the offset curve starts moving it.
			/// </summary>
			public float stay;
			public float offset;
			public float val;
			
			public MeshTextComponent text;
			
			public float movementStart { get { return time + stay; } }
		}

		int counter = 0;

		/// <summary>
		/// The keys are cached on the first LateUpdate. Later edits to the curves still change
		/// Evaluate, but not the end time.
		/// </summary>
		Keyframe[] mOffsets;
		Keyframe[] mScales;

		public MeshTextComponent.HorizontalAlignType alignment = MeshTextComponent.HorizontalAlignType.Center;
		
		/// <summary>
		/// Height offset animation curve that will be used for the vertical movement of the generated text.
		/// </summary>
		
		public AnimationCurve offsetCurve = new AnimationCurve(new Keyframe(0.0f, 0.0f), new Keyframe(3f, 10f));

		/// <summary>
		/// Scaling animation curve used for the size of the generated text.
		/// </summary>
		
		public AnimationCurve scaleCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.5f, 1f));
		
		// Currently active text entries
		List<Entry> mList = new List<Entry>();
		
		// Unused entries that can be re-considered pretty fast
		List<Entry> mUnused = new List<Entry>();

		/// <summary>
		/// Comparison function used to depth-sort the list so that the newer additions are at the top.
		/// </summary>

		static int Comparison (Entry a, Entry b)
		{
			// Sorts ascending by movement start. LateUpdate stacks from the end, so the newest
			// entry sits lowest and older ones are pushed above it.
			if (a.movementStart < b.movementStart) return -1;
			if (a.movementStart > b.movementStart) return 1;
			return 0;
		}

		/// <summary>
		/// Create a new entry and position its game object.
		/// </summary>

		protected Entry Create (Vector3 position)
		{
			if (mUnused.Count > 0)
			{
				// A reused entry gets a new time and zero offset here. Add must set stay and val,
				// or the old values carry over.
				Entry e1 = mUnused[mUnused.Count - 1];
				mUnused.RemoveAt(mUnused.Count - 1);
				e1.time = Time.realtimeSinceStartup;
				e1.offset = 0;
				e1.text.transform.position = position;
				e1.text.meshFilter.transform.localPosition = Vector3.zero;
				e1.text.gameObject.SetActive (true);
				mList.Add(e1);
				return e1;
			}
			
			Entry ent = new Entry();
			ent.time = Time.realtimeSinceStartup;
			GameObject go = (GameObject)Object.Instantiate(meshText);
			go.name = counter.ToString();
			go.transform.parent = this.transform;
			go.transform.position = position;
			// New text starts at scale 0.001, the same floor LateUpdate applies, so nothing shows
			// at full size before the first update.
			go.transform.localScale = new Vector3(0.001f,0.001f,0.001f);
			ent.text = go.GetComponent<MeshTextComponent>();
			mList.Add(ent);
			counter += 1;
			
			return ent;
		}
		
		/// <summary>
		/// Remove an existing entry, disabling its components and returning it to the unused list.
		/// </summary>
		
		protected void Delete (Entry ent)
		{
			mList.Remove(ent);
			mUnused.Add(ent);
			ent.text.gameObject.SetActive (false);
		}

		/// <summary>
		/// Localize and float up the specified text.
		/// </summary>

		public void AddLocalized (string text, Vector3 position, float stayDuration, Color startColor, Color endColor)
		{
			Add (Localization.Get(text), position, stayDuration, startColor, endColor);
		}

		/// <summary>
		/// Floats the specified text up.
		/// </summary>
		public void Add (object obj, Vector3 position, float stayDuration, Color startColor, Color endColor)
		{
			if (!enabled)
				return;
			
			float time = Time.realtimeSinceStartup;
			bool isNumber = false;
			float val = 0;

			if (obj is float) { isNumber = true; val = (float)obj; }
			else if (obj is int) { isNumber = true; val = (int)obj; }

			if (isNumber)
			{
				// A zero number produces no text.
				if (val == 0f) return;

				// A same-sign number within 1s of an entry's creation joins the newest such entry
				// instead of making a new one; -20 then -15 shows -35. The new position is
				// ignored, and the merged entry keeps its first creation time.
				for (int i = mList.Count; i > 0; )
				{
					Entry ent = mList[--i];

					if (ent.time + 1f < time)
						continue;
					// Text entries keep val 0 and so never absorb numbers.
					if (ent.val == 0f)
						continue;

					if (ent.val < 0 && val < 0)
					{
						ent.text.color1 = startColor;
						ent.text.color2 = endColor;
						ent.val += val;
						ent.text.Text = Mathf.RoundToInt(ent.val).ToString();
						return;
					}
					else if (ent.val > 0 && val > 0)
					{
						ent.text.color1 = startColor;
						ent.text.color2 = endColor;
						ent.val += val;
						ent.text.Text = "+" + Mathf.RoundToInt(ent.val);
						return;
					}
				}
			}
			
			Entry e = Create(position);
			e.text.color1 = startColor;
			e.text.color2 = endColor;
			e.text.HAlignType = alignment;
			e.stay = stayDuration;
			e.val = val;
			if (isNumber)
			{
				// Positive numbers get a "+"; negatives carry their own sign.
				e.text.Text = (val < 0f) ? Mathf.RoundToInt(e.val).ToString() : "+" + Mathf.RoundToInt(e.val);
			}
			else
			{
				e.text.Text = obj.ToString();
			}
			mList.Sort(Comparison);
		}
		
		/// <summary>
		/// Disable all floating text.
		/// </summary>
		
		void OnDisable()
		{
			// Walks backwards so RemoveAt does not skip an entry. Entries whose text object is
			// gone are dropped.
			for (int i = mList.Count; i > 0; )
			{
				Entry t = mList[--i];
				if (t.text != null)
					t.text.enabled = false;
				else
					mList.RemoveAt(i);
			}
		}

		/// <summary>
		/// Update all floating text positions.
		/// </summary>

		void LateUpdate ()
		{
			float time = RealTime.time;

			if (mOffsets == null)
			{
				mOffsets = offsetCurve.keys;
				mScales  = scaleCurve.keys;
			}

			float start0 = mOffsets[mOffsets.Length - 1].time;
			float start1 = mScales [mScales .Length - 1].time;
			// With the default curves, endTime is max(3, 0.5) = 3, so an entry with stay 1 is
			// removed about 4s after creation.
			float endTime = Mathf.Max(start1, start0);

			// Walks backwards because Delete removes from mList during the loop.
			for (int i = mList.Count; i > 0; )
			{
				Entry ent = mList[--i];
				// Offset is timed from the movement start, while scale is timed from creation, so
				// text grows in place during the stay.
				float delta = time - ent.movementStart;
				ent.offset = offsetCurve.Evaluate(delta);
				
				float scale = scaleCurve.Evaluate(time - ent.time);
				
				if (scale < 0.001f)
					scale = 0.001f;

				ent.text.transform.localScale = new Vector3(scale, scale, scale);

				if (delta > endTime)
				{
					Delete(ent);
				}
				else
				{
					ent.text.enabled = true;
				}
			}


			float high = 0.0f;
			for (int i = mList.Count; i > 0; )
			{
				Entry ent = mList[--i];
				high = Mathf.Max(high, ent.offset);
				Vector3 pos = ent.text.meshFilter.transform.localPosition;
				pos.y = high;
				ent.text.meshFilter.transform.localPosition = pos;
				// Scale is rounded, so an entry adds 1 unit of spacing once its scale reaches 0.5
				// and none before that.
				high += Mathf.Round(ent.text.transform.localScale.y);
			}
		}
	}
}
