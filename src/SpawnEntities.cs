/*
 * Places the player, an exit marker, an optional enemy and pickable traps into the maze
 * MazeGenerator built, and exposes the spawned player and enemy. Exit, enemy and trap positions
 * come from cell indices sampled from MazeGenerator.generatedCells, converted to that cell's
 * center and shifted by mazeOffset; the player always starts at the origin. The sampling methods
 * look MazeGenerator up themselves and need generation to have finished.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpawnEntities : MonoBehaviour
{
    [Header("Entity Prefabs")]
    [SerializeField] public GameObject _playerPrefab;
    [SerializeField] public GameObject _enemyPrefab;
    [SerializeField] public GameObject _startIndicatorPrefab;
    [SerializeField] public GameObject _exitIndicatorPrefab;
    [SerializeField] public GameObject _pickableTrap;


    private GameObject player;
    private GameObject enemy;

    private MazeGenerator _mazeGenerator;
    
    /// <summary>
    /// The origin is the center of the maze after offsetting.
    /// </summary>
    public void SpawnPlayerInMaze()
    {
        player = Instantiate(_playerPrefab, Vector3.zero, Quaternion.identity);
        Instantiate(_startIndicatorPrefab, new Vector3(0, 3, 0), Quaternion.Euler(-90,0, 0));

        Debug.Log("Player spawned successfuly" + player?.ToString());
    }

    /// <summary>
    /// Rerolls until the candidate is more than 15 units from the origin, so the loop ends only if
    /// such a cell exists. (col * 5 + 2.5) * 2 equals col * 10 + 5, the cell center; width 11, cell
    /// 13 gives row 1, column 2, local (25, 15), world (-30, -40).
    /// </summary>
    public void SpawnEnemyInMaze(){
        _mazeGenerator = FindAnyObjectByType<MazeGenerator>();

        float posX, posZ;
        int randomIndex = 0;
        Vector3 playerStart = Vector3.zero;
        do{
            randomIndex = Random.Range(0, _mazeGenerator.generatedCells.Count);
            int cell = _mazeGenerator.generatedCells[randomIndex];
            int row = cell / MazeGenerator._mazeWidth;
            posX = ((cell % MazeGenerator._mazeWidth) * 5 + 2.5f) * 2;
            posZ = (row * 5 + 2.5f) * 2;
        }while(Vector3.Distance(new Vector3(posX, 0, posZ) + _mazeGenerator.mazeOffset, playerStart) <= 15);
        Vector3 position = new Vector3(posX, 0, posZ);
        enemy = Instantiate(_enemyPrefab, position + _mazeGenerator.mazeOffset, Quaternion.identity);
    }

    /// <summary>
    /// Same sampling and 15-unit rule as the enemy, with the marker just below the floor and
    /// distance measured from (0, 1, 0).
    /// </summary>
    public void SpawnExitInMaze()
    {
        _mazeGenerator = FindAnyObjectByType<MazeGenerator>();
        
        float posX, posZ;
        int randomIndex = 0;
        Vector3 playerStart = new Vector3(0f, 1, 0f);
        do{
            randomIndex = Random.Range(0, _mazeGenerator.generatedCells.Count);
            int cell = _mazeGenerator.generatedCells[randomIndex];
            int row = cell / MazeGenerator._mazeWidth;
            posX = ((cell % MazeGenerator._mazeWidth) * 5 + 2.5f)*2;
            posZ = (row * 5 + 2.5f)*2;
        }while(Vector3.Distance(new Vector3(posX, -0.05f, posZ) + _mazeGenerator.mazeOffset, playerStart) <= 15);
        Vector3 position = new Vector3(posX, -0.05f, posZ);
        Instantiate(_exitIndicatorPrefab, position + _mazeGenerator.mazeOffset, Quaternion.Euler(0, -50, 0));

    }

    /// <summary>
    /// After the fixed trap near the start, places _mazeDepth / 2 more (5 for depth 11) in distinct
    /// cells, tracked by un-offset position; the do-while places at least one even when that quota
    /// is 0, and needs that many distinct cells in generatedCells. Traps are not kept away from the
    /// start.
    /// </summary>
    public void SpawnTraps(){
        List<GameObject> spawnedTraps = new List<GameObject>();

        _mazeGenerator = FindAnyObjectByType<MazeGenerator>();

        // Constant Trap
        Instantiate(_pickableTrap, new Vector3(2, 1f, 0f), Quaternion.identity);

        
        float posX, posZ;
        int counter = 0, randomIndex = 0;
        GameObject item;
        int maxTraps = MazeGenerator._mazeDepth / 2;
        HashSet<Vector3> spawnedPositions = new HashSet<Vector3>(); // To track unique positions
        do
        {
            randomIndex = Random.Range(0, _mazeGenerator.generatedCells.Count);
            int cell = _mazeGenerator.generatedCells[randomIndex];
            int row = cell / MazeGenerator._mazeWidth;
            posX = ((cell % MazeGenerator._mazeWidth) * 5 + 2.5f) * 2;
            posZ = (row * 5 + 2.5f) * 2;

            Vector3 position = new Vector3(posX, 1f, posZ);

            if (!spawnedPositions.Contains(position))
            {
                item = Instantiate(_pickableTrap, position + _mazeGenerator.mazeOffset, Quaternion.identity);
                spawnedTraps.Insert(counter, item);

                spawnedPositions.Add(position);
                counter++;
            }

        } while (counter < maxTraps);
    }

    /// <summary>
    /// Null until SpawnPlayerInMaze runs.
    /// </summary>
    public GameObject GetPlayerObject(){
        return player;
    }

    /// <summary>
    /// Stays null unless the enemy option in MazeGenerator is enabled.
    /// </summary>
    public GameObject GetEnemyObject(){
        return enemy;
    }

    /// <summary>
    /// Returns the trap prefab itself, not any instance placed by SpawnTraps.
    /// </summary>
    public GameObject GetTrapObject(){
        return _pickableTrap;
    }
}
