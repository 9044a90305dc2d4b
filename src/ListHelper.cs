using System.Collections.Generic;

public class ListHelper {
	// Removes and returns the last item.
	public static T Pop<T>(List<T> list) {
		T last = list[list.Count - 1];
		list.RemoveAt(list.Count - 1);
		return last;
	}
}
