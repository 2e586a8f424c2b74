// Stand-in for iTween, an outside animation library (no NuGet package serves it): the two members
// CamCast calls.
using System;
using UnityEngine;

public class iTween {
	// The point at a fraction of a smooth (Catmull-Rom) path through the points: 0 gives the
	// first point, 1 the last.
	public static Vector3 PointOnPath (Transform[] path, float percent) {
		int last = path.Length - 1;
		if (last == 0) return path[0].position;
		float t = percent * last;
		int i = Math.Min((int)t, last - 1);
		float u = t - i;
		Vector3 p0 = path[Math.Max(i - 1, 0)].position, p1 = path[i].position, p2 = path[i + 1].position, p3 = path[Math.Min(i + 2, last)].position;
		return (p1 * 2 + (p2 - p0) * u + (p0 * 2 - p1 * 5 + p2 * 4 - p3) * (u * u) + (p3 - p0 + (p1 - p2) * 3) * (u * u * u)) * 0.5f;
	}
	// There is no renderer here to draw the path on.
	public static void DrawPathGizmos (Transform[] path, Color color) {}
}
