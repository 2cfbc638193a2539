/*
 * Five edge-detection methods, using depth-normals, depth, or luminance input.
 */
using System;

[Serializable]
public enum EdgeDetectMode
{
	TriangleDepthNormals,
	RobertsCrossDepthNormals,
	SobelDepth,
	SobelDepthThin,
	TriangleLuminance,
}
