/*
 * Groups obstacles built from scene colliders into sets, one set per obstacle id. AddObstacle
 * looks up the obstacle's data by name, so SetObstacleDataMgr must be called before any add. It
 * creates the set the first time an id is seen, then adds the new obstacle to it. Sets can then be
 * fetched by id or by obstacle type.
 */
using System.Collections.Generic;
namespace Shared.Golf
{
	internal class ObstacleMgr
	{
		private ObstacleDataMgr m_obstacleDataMgr;

		/// <summary>
		/// Keyed by obstacle id; Clear replaces the whole map.
		/// </summary>
		private Dictionary<string, ObstacleSet> m_obstacleSets;

		public ObstacleMgr()
		{
			this.Clear();
		}

		public void SetObstacleDataMgr(ObstacleDataMgr dataMgr)
		{
			this.m_obstacleDataMgr = dataMgr;
		}

		public void Clear()
		{
			this.m_obstacleSets = new Dictionary<string, ObstacleSet>();
		}

		public Obstacle AddObstacle(SceneDataCollider collider)
		{
			if (collider != null)
			{
				// Unnamed colliders get the default terrain name and id, so they all land in one
				// shared set.
				if (string.IsNullOrEmpty(collider.m_obstacleName))
				{
					collider.m_obstacleName = "DefaultTerrain";
					collider.m_obstacleId = "DefaultTerrain";
				}
				ObstacleData obstacleData = this.m_obstacleDataMgr.GetObstacleData(collider.m_obstacleName);
				if (obstacleData != null)
				{
					ObstacleSet obstacleSet = this.GetObstacleSetInternal(collider.m_obstacleId);
					if (obstacleSet == null)
					{
						// The set's type comes from the first obstacle added under this id; later
						// obstacles never change it.
						obstacleSet = new ObstacleSet(collider.m_obstacleName, collider.m_obstacleId, obstacleData.ObstacleType);
						this.m_obstacleSets.Add(obstacleSet.ObstacleId, obstacleSet);
					}
					Obstacle obstacle = new Obstacle(obstacleData, collider);
					obstacleSet.AddObstacle(obstacle);
					return obstacle;
				}
				OLog.LogError("ObstacleMgr: Could not find data for: " + collider.m_obstacleName + " - " + collider.m_obstacleId + " - " + collider.m_name);
				return null;
			}
			OLog.LogError("ObstacleMgr: Trying to add obstacle when collider is null");
			return null;
		}

		private ObstacleSet GetObstacleSetInternal(string id)
		{
			// The guard keeps a null id from reaching the dictionary, which would throw.
			if (!string.IsNullOrEmpty(id) && this.m_obstacleSets.ContainsKey(id))
			{
				return this.m_obstacleSets[id];
			}
			return null;
		}

		public ObstacleSet GetObstacle(string id)
		{
			if (string.IsNullOrEmpty(id))
			{
				return null;
			}
			ObstacleSet obstacleSet = this.GetObstacleSetInternal(id);
			if (obstacleSet == null)
			{
				OLog.LogError("ObstacleMgr - could not find ObstacleSet for: " + id);
			}
			return obstacleSet;
		}

		public ObstacleSet GetObstacleSet(ObstacleType type)
		{
			// Returns the first match in the dictionary's enumeration order, so when several sets
			// share a type, which one is returned is not fixed.
			foreach (ObstacleSet obstacleSet in this.m_obstacleSets.Values)
			{
				if (obstacleSet.ObstacleType == type)
				{
					return obstacleSet;
				}
			}
			OLog.LogWarning("ObstacleMgr - could not find ObstacleSet for: " + type.ToString());
			return null;
		}
	}
}
