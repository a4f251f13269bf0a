/*
 * Exposes the items drawn on a map picture box to accessibility clients as a flat list of child
 * objects. While the owning form reports accessibility as active, the canvas's accessible object
 * takes its child count, children, focus and hit tests from the owner's item list, where an item's
 * position in that list is its child index; otherwise it answers like an ordinary control. Each
 * child wraps one item and its index, reads name, value, state and bounds from it, and sends press
 * and focus requests back to the owner by item id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC {
	public class map_canvas : PictureBox {
		public Form58 owner;

		protected override AccessibleObject CreateAccessibilityInstance() {
			return new map_canvas_access (this);
		}

		public void notify_focus (int index) {
			// Notifications are dropped until the window handle exists.
			if (!IsHandleCreated) {
				return;
			}
			AccessibilityNotifyClients (AccessibleEvents.Focus, index);
		}

		public void notify_change (int index) {
			if (!IsHandleCreated) {
				return;
			}
			// Both events are raised so clients re-read the item's state flags and its value text.
			AccessibilityNotifyClients (AccessibleEvents.StateChange, index);
			AccessibilityNotifyClients (AccessibleEvents.ValueChange, index);
		}
	}

	public class map_canvas_access : Control.ControlAccessibleObject {
		private map_canvas canvas;

		public map_canvas_access (map_canvas canvas) : base (canvas) {
			this.canvas = canvas;
		}

		/// <summary>
		/// With no owner, or while the owner reports inactive, every override below falls back to
		/// the base control behaviour.
		/// </summary>
		bool active () {
			if (canvas.owner == null) {
				return false;
			}
			return canvas.owner.acc_active ();
		}

		public override string Name {
			get {
				if (!active ()) {
					return base.Name;
				}
				return Form58.map_text ("acc_map_name", "{{software_name}} map");
			}
		}

		public override AccessibleRole Role {
			get {
				if (!active ()) {
					return base.Role;
				}
				return AccessibleRole.Client;
			}
		}

		public override int GetChildCount () {
			if (!active ()) {
				return base.GetChildCount ();
			}
			return canvas.owner.acc_items ().Count;
		}

		public override AccessibleObject GetChild (int index) {
			if (!active ()) {
				return base.GetChild (index);
			}
			List<Form58.acc_item> items = canvas.owner.acc_items ();
			// Out-of-range indices give null, so navigating past the first or last item finds no
			// sibling.
			if (index < 0) {
				return null;
			}
			if (index >= items.Count) {
				return null;
			}
			return new map_element_access (this, canvas, items [index], index);
		}

		public override AccessibleObject GetFocused () {
			if (!active ()) {
				return base.GetFocused ();
			}
			int focus = canvas.owner.acc_focused_index ();
			// A negative index means nothing is focused, so the control's own focus answer is
			// used.
			if (focus < 0) {
				return base.GetFocused ();
			}
			return GetChild (focus);
		}

		public override AccessibleObject HitTest (int x, int y) {
			if (!active ()) {
				return base.HitTest (x, y);
			}
			// Screen coordinates are turned into client coordinates before they are tested against
			// the item rectangles.
			Point local = canvas.PointToClient (new Point (x, y));
			List<Form58.acc_item> items = canvas.owner.acc_items ();
			// The scan runs from the end of the list, so where rectangles overlap, the later item
			// wins: a point inside both items 1 and 3 returns item 3.
			for (int i = items.Count - 1; i >= 0; i--) {
				if (items [i].rect.Contains (local)) {
					return GetChild (i);
				}
			}
			return base.HitTest (x, y);
		}
	}

	public class map_element_access : AccessibleObject {
		private map_canvas_access parent_access;
		private map_canvas canvas;
		private Form58.acc_item item;
		private int index;

		public map_element_access (map_canvas_access parent_access, map_canvas canvas, Form58.acc_item item, int index) {
			this.parent_access = parent_access;
			this.canvas = canvas;
			this.item = item;
			this.index = index;
		}

		public override string Name {
			get {
				return item.name;
			}
		}

		public override string Value {
			get {
				return item.value;
			}
			set {
			}
		}

		public override string Description {
			get {
				return item.help;
			}
		}

		public override AccessibleRole Role {
			get {
				return item.role;
			}
		}

		public override AccessibleStates State {
			get {
				// Every element is focusable, and it is marked focused only while the owner's
				// focused index equals this element's index.
				AccessibleStates states = item.states | AccessibleStates.Focusable;
				if (canvas.owner.acc_focused_index () == index) {
					states |= AccessibleStates.Focused;
				}
				if (item.rect.IsEmpty) {
					states |= AccessibleStates.Offscreen;
				}
				return states;
			}
		}

		public override Rectangle Bounds {
			get {
				// An empty rectangle stays empty rather than being moved to the canvas's screen
				// origin.
				if (item.rect.IsEmpty) {
					return Rectangle.Empty;
				}
				return canvas.RectangleToScreen (item.rect);
			}
		}

		public override AccessibleObject Parent {
			get {
				return parent_access;
			}
		}

		public override string DefaultAction {
			get {
				return item.action_name;
			}
		}

		public override void DoDefaultAction () {
			// Press and focus requests reach the owner by item id, not by list index.
			canvas.owner.acc_press_id (item.id);
		}

		public override void Select (AccessibleSelection flags) {
			if ((flags & AccessibleSelection.TakeFocus) != 0) {
				canvas.owner.acc_focus (item.id);
			}
		}

		public override AccessibleObject Navigate (AccessibleNavigation direction) {
			// Next and Down both step forward, while Previous and Up both step back; any other
			// direction returns null.
			if (direction == AccessibleNavigation.Next) {
				return parent_access.GetChild (index + 1);
			}
			if (direction == AccessibleNavigation.Down) {
				return parent_access.GetChild (index + 1);
			}
			if (direction == AccessibleNavigation.Previous) {
				return parent_access.GetChild (index - 1);
			}
			if (direction == AccessibleNavigation.Up) {
				return parent_access.GetChild (index - 1);
			}
			return null;
		}
	}
}
