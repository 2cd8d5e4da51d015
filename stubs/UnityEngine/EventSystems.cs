// Stand-in for the Unity engine's UnityEngine.EventSystems: an EventTrigger whose entries the
// host's touches fire (no input module), and the pointer data they carry.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
	public enum EventTriggerType { PointerDown, PointerUp, Drag }

	public class BaseEventData
	{
		// No other handler shares the touch here.
		public void Use() { }
	}

	public class PointerEventData : BaseEventData
	{
		public Vector2 position { get; set; }
	}

	public class EventTrigger : MonoBehaviour
	{
		public class TriggerEvent : UnityEvent<BaseEventData> { }

		public class Entry
		{
			public EventTriggerType eventID;
			public TriggerEvent callback = new TriggerEvent();
		}

		public List<Entry> delegates = new List<Entry>();

		public void OnPointerDown(PointerEventData eventData) { Execute(EventTriggerType.PointerDown, eventData); }
		public void OnDrag(PointerEventData eventData) { Execute(EventTriggerType.Drag, eventData); }
		public void OnPointerUp(PointerEventData eventData) { Execute(EventTriggerType.PointerUp, eventData); }

		void Execute(EventTriggerType id, BaseEventData eventData)
		{
			foreach (Entry entry in delegates.ToArray())
				if (entry.eventID == id) entry.callback.Invoke(eventData);
		}
	}
}
