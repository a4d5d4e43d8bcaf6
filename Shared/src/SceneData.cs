using System;
using System.Collections.Generic;

using FVector2 = Microsoft.Xna.Framework.Vector2;

/// <summary>
/// The SceneData describes all of the objects which make up a scene.
/// This structure is created when loading data that has been received over the network.
/// </summary>
[Serializable]
public class SceneData
{
	/// <summary>
	/// Only a scene whose Revision equals this exact string counts as valid, so changing it rejects
	/// all scene data written with the old value.
	/// </summary>
	private const string k_revision = "1.7";

	/// <summary>
	/// Stays "Unknown" until LoadRevision runs, so a freshly built or partly deserialized scene
	/// reports IsValid as false.
	/// </summary>
	public string Revision = "Unknown";

	/// <summary>
	/// Circle colliders.
	/// </summary>
	public List<SceneDataCircle> Circles = new List<SceneDataCircle>();

	/// <summary>
	/// Boxes have a size and a rotation.
	/// </summary>
	public List<SceneDataBox> Boxes = new List<SceneDataBox>();

	/// <summary>
	/// Simple polygons have a single collection of vertices.
	/// </summary>
	public List<SceneDataSimplePolygon> SimplePolygons = new List<SceneDataSimplePolygon>();
	/// <summary>
	/// Complex polygons have a collection of collections of vertices.
	/// </summary>
	public List<SceneDataComplexPolygon> ComplexPolygons = new List<SceneDataComplexPolygon>();

	/// <summary>
	/// Edges have a single collection of points.
	/// </summary>
	public List<SceneDataEdge> Edges = new List<SceneDataEdge>();

	/// <summary>
	/// Paths objects define an arbitrary route that a physics object may move along while anchored in place.
	/// </summary>
	public List<SceneDataWaypoints> Paths = new List<SceneDataWaypoints>();


	public bool TeeRight = true;
	public SceneDataVector2 TeeLocation;
	public SceneDataVector2 FlyoverStartLocation;
	public SceneDataVector2 FlyoverEndLocation;

	/// <summary>
	/// Paths are not counted, so a scene holding only paths still reports itself as empty.
	/// </summary>
	public bool IsEmpty
	{
		get { return Circles.Count == 0 && Boxes.Count == 0 && SimplePolygons.Count == 0 && ComplexPolygons.Count == 0 && Edges.Count == 0; }
	}

	public bool IsValid
	{
		get
		{
			// Plain string equality: "1.7" and "1.70" are different revisions.
			return Revision == k_revision;
		}
	}

	/// <summary>
	/// Stamps the current revision onto this instance, after which IsValid is true.
	/// </summary>
	public void LoadRevision()
	{
		Revision = k_revision;
	}
}

/// <summary>
/// The base scene object which represents a physics object.
/// </summary>
[Serializable]
public class SceneDataCollider
{
	/// <summary>
	/// Also the ToString result, so a collider with an empty name prints as an empty string.
	/// </summary>
	public string m_name = "";
	public string m_obstacleId = "";
	/// <summary>
	/// Unlike the other string fields this one has no initializer and stays null unless set.
	/// </summary>
	public string m_obstacleName;
	public SceneDataVector2 m_position;
	/// <summary>
	/// Rotation in radians; Math.Deg2Rad converts from degrees.
	/// </summary>
	public float m_rotationRad;

	public override string ToString()
	{
		return m_name;
	}
}

/// <summary>
/// An object which contains the parameters of a SceneDataCollider which is circular.
/// </summary>
[Serializable]
public class SceneDataCircle: SceneDataCollider
{
	public float m_radius;
};

/// <summary>
/// An object which contains the parameters of a SceneDataCollider which is rectangular.
/// </summary>
[Serializable]
public class SceneDataBox: SceneDataCollider
{
	public SceneDataVector2 m_size;
};

/// <summary>
/// An object which contains the parameters of a SceneDataCollider which has a simple polygon shape, one collection of vertices.
/// </summary>
[Serializable]
public class SceneDataSimplePolygon: SceneDataCollider
{
	/// <summary>
	/// Vertices of the Polygon.
	/// </summary>
	public List<SceneDataVector2> m_points = new List<SceneDataVector2>();
};

/// <summary>
/// An object which contains the parameters of a SceneDataCollider which has a complex polygon shape, multiple collections of vertices.
/// These objects have the capability of "outlining" solid objects.
/// </summary>
[Serializable]
public class SceneDataComplexPolygon: SceneDataCollider
{
	public List<SceneDataPath> m_paths = new List<SceneDataPath>();
};

/// <summary>
/// An object which contains the parameters of a SceneDataCollider which is an edge shape.
/// </summary>
[Serializable]
public class SceneDataEdge: SceneDataCollider
{
	/// <summary>
	/// The two points defining the edge in / out vertices.
	/// </summary>
	public List<SceneDataVector2> m_points = new List<SceneDataVector2>();
};

/// <summary>
/// An object which is a member of a SceneDataComplexPolygon, used for polygon creation.
/// </summary>
[Serializable]
public class SceneDataPath
{
	/// <summary>
	/// Vertices of a polygon shape.
	/// </summary>
	public List<SceneDataVector2> m_points = new List<SceneDataVector2>();
};

/// <summary>
/// Vector2 is used in lieu of Microsoft.Xna.Framework.Vector2 when serializing / deserializing scene information.
/// </summary>
[Serializable]
public class SceneDataVector2
{
	/// <summary>
	/// Only x and y are serialized data; the cached vector below is refreshed from them on every
	/// read.
	/// </summary>
	public float x;
	public float y;

	private FVector2 m_vector;
	/// <summary>
	/// Rewrites the cached struct from x and y before each return, so later edits to x or y always
	/// show up here.
	/// </summary>
	public FVector2 Vector
	{
		get
		{
			m_vector.X = x;
			m_vector.Y = y;
			return m_vector;
		}
	}
};

/// <summary>
/// Every target and list starts non-null, so a path read without those fields still gives empty
/// collections rather than null.
/// </summary>
[Serializable]
public class SceneDataWaypoints
{
	public string name = null;
	public float speed = 0;
	public string moveType = null;
	public SceneDataBox boxTarget = new SceneDataBox();
	public SceneDataCircle circleTarget = new SceneDataCircle();
	public SceneDataSimplePolygon polygonTarget = new SceneDataSimplePolygon();
	public List<SceneDataVector2> linePoints = new List<SceneDataVector2>();
	public List<SceneDataVector2> pauseInfo = new List<SceneDataVector2>();   // Pause time = .x, Relative distance = .y
	public List<SceneDataVector2> rotateInfo = new List<SceneDataVector2>();  // Rotation speed = .x, Relative distance = .y
	/// <summary>
	/// These three lists and pauseRotateLimit have no documented layout here; go by their readers
	/// before reusing them.
	/// </summary>
	public List<SceneDataVector2> pauseRotateInfo = new List<SceneDataVector2>();
	public List<SceneDataVector2> pauseRotateDelay = new List<SceneDataVector2>();
	public List<SceneDataVector2> pauseRotateSpeed = new List<SceneDataVector2>();
	public List<float> pauseRotateLimit = new List<float>();
	public float independentRotationSpeed = 0;
	public List<SceneDataWaypointEaseInfo> easeInfo = new List<SceneDataWaypointEaseInfo>();
	public List<SceneDataSimplePolygon> surfaces = new List<SceneDataSimplePolygon>();
}

/// <summary>
/// One easing entry of a path, keyed by index; frontIndex and the ease values are read elsewhere.
/// </summary>
[Serializable]
public class SceneDataWaypointEaseInfo
{
	public int index;
	public bool isFirst = false;
	public int frontIndex;
	/// <summary>
	/// Null unless set, unlike the other vector lists in these types.
	/// </summary>
	public SceneDataVector2 easeInfo = null;
	public float acceleration = 0.0f;
	public float easeTime;
	public float easeDistance;
}
