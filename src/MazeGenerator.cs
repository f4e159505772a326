/*
 * Builds a grid maze of _mazeWidth by _mazeDepth cells, each 10 units wide and centered on the
 * origin, and then hands it to SpawnEntities to populate. Start fixes the offset and camera, then
 * one coroutine runs generation and spawning strictly in sequence. Generation first instantiates
 * border walls, floors, pillars and every interior wall, tagging each interior wall with the two
 * cell indices it separates. A randomized Kruskal pass then walks those walls with a union-find
 * over the sets array, calling ClearEdge on walls that join separate regions. The static
 * dimensions, mazeOffset and generatedCells are read directly by SpawnEntities.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MazeGenerator : MonoBehaviour
{
    [Header("Maze Parameters")]
    [SerializeField] public static int _mazeWidth = 11;
    [SerializeField] public static int _mazeDepth = 11;

    [Header("Light")]
    [SerializeField] public GameObject directionalLight;

    [Header("Maze Prefabs")]
    [SerializeField] private Edge _edgePrefab;
    /// <summary>
    /// Used on odd floor slots; even slots take one of the eight numbered floor variants.
    /// </summary>
    [SerializeField] private GameObject _floorPrefab;
    [SerializeField] private GameObject _pillarPrefab;

    [Header("Floor Set 1")]
    [SerializeField] private GameObject _floorPrefab1;
    [SerializeField] private GameObject _floorPrefab2;
    [SerializeField] private GameObject _floorPrefab3;
    [SerializeField] private GameObject _floorPrefab4;

    [Header("Floor Set 2")]
    [SerializeField] private GameObject _floorPrefab5;
    [SerializeField] private GameObject _floorPrefab6;
    [SerializeField] private GameObject _floorPrefab7;
    [SerializeField] private GameObject _floorPrefab8;

    [Header("Wall Set 1")]
    [SerializeField] private Edge _edgePrefab1;
    [SerializeField] private Edge _edgePrefab2;
    [SerializeField] private Edge _edgePrefab3;
    [SerializeField] private Edge _edgePrefab4;

    [Header("Game Options")]
    [SerializeField] private bool enableEnemy = false;

    /// <summary>
    /// Interior walls only; border walls are never stored, so they are never candidates for
    /// removal. edgesV holds walls between cells next to each other along x, edgesH between cells
    /// next to each other along z.
    /// </summary>
    private List<Edge> edgesV = new List<Edge>();
    private List<Edge> edgesH = new List<Edge>();
    /// <summary>
    /// Union-find parent array indexed by cell; sets[i] == i marks i as the root of its region.
    /// Rebuilt by InitializeSets at the start of GenerateMaze.
    /// </summary>
    private int[] sets;

    [HideInInspector]
    public List<int> generatedCells = new List<int>();

    /// <summary>
    /// Added to every spawned position so grid coordinate (0, 0) lands at minus half the maze size;
    /// 11 by 11 gives (-55, 0, -55).
    /// </summary>
    public Vector3 mazeOffset;

    private GridMaker _gridMaker;
    private SpawnEntities _spawnEntity;
    public Camera loadingCamera;

    /// <summary>
    /// The offset must exist before the coroutine starts, because every Instantiate during
    /// generation adds it; the camera is placed from the same dimensions.
    /// </summary>
    void Start()
    {
        // Shift the maze so that it is centered on the origin
        mazeOffset = -0.5f * new Vector3(_mazeWidth * 10, 0, _mazeDepth * 10);
        AdjustCameraPosition();

        StartCoroutine(WrapperCoroutine());
        Debug.Log(_mazeDepth);
        Debug.Log(_mazeWidth);
    }

    /// <summary>
    /// Yielding on the nested coroutines makes SpawnEntitiesInMaze start only after GenerateMaze
    /// has finished, so generatedCells is complete before any spawner reads it.
    /// </summary>
    IEnumerator WrapperCoroutine()
    {
        yield return StartCoroutine(GenerateMaze());
        yield return StartCoroutine(SpawnEntitiesInMaze());
    }

    /// <summary>
    /// Places the camera straight above the origin at ten times the larger dimension; 11 by 11
    /// gives (0, 110, 0).
    /// </summary>
    void AdjustCameraPosition()
    {
        // Find the maximum dimension of the maze to adjust the camera distance dynamically
        float maxDimension = Mathf.Max(_mazeWidth, _mazeDepth) * 10;
        loadingCamera.transform.position = new Vector3(0, maxDimension, 0);
        loadingCamera.transform.rotation = Quaternion.Euler(90, 0, 0); // Face downward
    }

    /// <summary>
    /// Exit and traps are spawned before the player, and the enemy only after a further one-second
    /// wait; GridMaker is looked up and started only once everything else exists.
    /// </summary>
    IEnumerator SpawnEntitiesInMaze()
    {
        // Give the maze objects time to initialize
        yield return new WaitForSeconds(2);
        
        _spawnEntity = GameObject.FindObjectOfType<SpawnEntities>();
        directionalLight.SetActive(false);
        if(_spawnEntity != null)
        {
            _spawnEntity.SpawnExitInMaze();
            _spawnEntity.SpawnTraps();
            _spawnEntity.SpawnPlayerInMaze();

            yield return new WaitForSeconds(1);
            if(enableEnemy){
                _spawnEntity.SpawnEnemyInMaze();
            }
            _gridMaker = GameObject.FindObjectOfType<GridMaker>();
            // Called explicitly here, after walls have been cleared and entities placed.
            _gridMaker.Awake();
        }
        else
        {
            Debug.LogError("SpawnEntities script not found!");
        }
    }

    /// <summary>
    /// Every interior wall is visited once in random order; a wall whose two cells are in different
    /// sets has the sets merged and ClearEdge called, otherwise it is left standing. The grid of
    /// cells is connected, so exactly W * D - 1 walls pass the test, 120 for 11 by 11.
    /// </summary>
    IEnumerator GenerateMaze()
    {
        // One wall per wait makes the process visible; 11 by 11 has 110 + 110 = 220 interior
        // walls, so generation takes at least 2.2 seconds and at least one frame per wall.
        float delay = 0.01f;
        InitializeSets();

        generateWallBorder();
        generateInsideWalls();

        // Border walls are not in either list, so they always remain.
        List<Edge> allEdges = new List<Edge>(edgesV);
        allEdges.AddRange(edgesH);

        while (allEdges.Count > 0)
        {
            // The integer Random.Range excludes its maximum, so index is always valid while the
            // list is non-empty.
            int index = Random.Range(0, allEdges.Count);
            Edge chosenEdge = allEdges[index];
            int cellA = chosenEdge.CellA;
            int cellB = chosenEdge.CellB;

            if (AreInDifferentSets(cellA, cellB))
            {
                MergeSets(cellA, cellB);
                chosenEdge.ClearEdge();
            }
            // This scan runs for every wall, about 220 passes over 121 cells for 11 by 11.
            for (int i = 0; i < sets.Length; i++)
            {
                if (sets[i] == i)
                {
                    generatedCells.Add(i);
                }
            }

            // Removing the visited wall ensures each wall is tested exactly once and the loop
            // ends.
            allEdges.RemoveAt(index);
            yield return new WaitForSeconds(delay);
        }
        Debug.Log("Maze generation complete!");

    }

    /// <summary>
    /// Scratch state shared by both wall builders. countEdges is reset before each pass and decides
    /// which slots get a decorated variant; lastRandomNumber is never reset, so the no-repeat rule
    /// carries over from one pass, and one method, into the next.
    /// </summary>
    int countEdges = 0;
    int randomNumber;
    int randomNumber2;
    int lastRandomNumber;

    /// <summary>
    /// Builds the outer ring: the first pass places the walls at x = 0 and x = _mazeWidth for every
    /// row, the second those at z = 0 and z = _mazeDepth for every column, each with a pillar at
    /// its corner. These walls get no cell indices.
    /// </summary>
    void generateWallBorder()
    {
        countEdges = 0;
        // The inner loop visits every x but acts only on the two extremes, so in each row the left
        // wall is counted before the right one.
        for (int z = 0; z < _mazeDepth; z++)
        {
            for (int x = 0; x <= _mazeWidth; x++)
            {
                if (x == 0 || x == _mazeWidth)
                {
                    // Range(1, 5) yields 1 to 4; the retry loop makes the value differ from the
                    // previous wall's, so consecutive variant picks never match.
                    randomNumber = Random.Range(1, 5);
                    if (randomNumber == lastRandomNumber)
                    {
                        while (randomNumber == lastRandomNumber)
                            randomNumber = Random.Range(1, 5);
                    }
                    Debug.Log(randomNumber);
                    // Only slots where countEdges is a multiple of 5 take a Wall Set 1 variant;
                    // with 11 rows the 22 side walls are counted 0 to 21 and slots 0, 5, 10, 15
                    // and 20 are decorated.
                    if (countEdges % 5 != 0)
                        Instantiate(_edgePrefab, new Vector3(x * 10, 0, z * 10 + 5) + mazeOffset, Quaternion.Euler(0, 90, 0));

                    else if (randomNumber == 1)
                    {
                        // Range(1, 3) gives 1 or 2, choosing between two facings 180 degrees
                        // apart.
                        randomNumber2 = Random.Range(1, 3);
                        if (randomNumber2 == 1)
                            Instantiate(_edgePrefab1, new Vector3(x * 10, 0, z * 10 + 5) + mazeOffset, Quaternion.Euler(0, 90, 0));
                        else
                            Instantiate(_edgePrefab1, new Vector3(x * 10, 0, z * 10 + 5) + mazeOffset, Quaternion.Euler(0, 270, 0));
                    }
                    else if (randomNumber == 2)
                    {
                        randomNumber2 = Random.Range(1, 3);
                        if (randomNumber2 == 1)
                            Instantiate(_edgePrefab2, new Vector3(x * 10, 0, z * 10 + 5) + mazeOffset, Quaternion.Euler(0, 90, 0));
                        else
                            Instantiate(_edgePrefab2, new Vector3(x * 10, 0, z * 10 + 5) + mazeOffset, Quaternion.Euler(0, 270, 0));
                    }
                    else if (randomNumber == 3)
                    {
                        randomNumber2 = Random.Range(1, 3);
                        if (randomNumber2 == 1)
                            Instantiate(_edgePrefab3, new Vector3(x * 10, 0, z * 10 + 5) + mazeOffset, Quaternion.Euler(0, 90, 0));
                        else
                            Instantiate(_edgePrefab3, new Vector3(x * 10, 0, z * 10 + 5) + mazeOffset, Quaternion.Euler(0, 270, 0));
                    }
                    else if (randomNumber == 4)
                    {
                        randomNumber2 = Random.Range(1, 3);
                        if (randomNumber2 == 1)
                            Instantiate(_edgePrefab4, new Vector3(x * 10, 0, z * 10 + 5) + mazeOffset, Quaternion.Euler(0, 90, 0));
                        else
                            Instantiate(_edgePrefab4, new Vector3(x * 10, 0, z * 10 + 5) + mazeOffset, Quaternion.Euler(0, 270, 0));
                    }

                    // Pillar at the wall's lower corner, (x * 10, z * 10), raised 2 units.
                    Instantiate(_pillarPrefab, new Vector3(x * 10, 2, z * 10) + mazeOffset, Quaternion.Euler(90, 0, 0));
                    lastRandomNumber = randomNumber;
                    countEdges++;
                }
            }
        }
        countEdges = 0;
        // Walls along x sit at (x * 10 + 5, z * 10), centered on each cell's side, with no
        // rotation.
        for (int z = 0; z <= _mazeDepth; z++)
        {
            for (int x = 0; x < _mazeWidth; x++)
            {
                if (z == 0 || z == _mazeDepth)
                {
                    randomNumber = Random.Range(1, 5);
                    if (randomNumber == lastRandomNumber)
                    {
                        while (randomNumber == lastRandomNumber)
                            randomNumber = Random.Range(1, 5);
                    }
                    if (countEdges % 5 != 0)
                        Instantiate(_edgePrefab, new Vector3(x * 10 + 5, 0, z * 10) + mazeOffset, Quaternion.Euler(0, 0, 0));
                    else if (randomNumber == 1)
                    {
                        randomNumber2 = Random.Range(1, 3);
                        if (randomNumber2 == 1)
                            Instantiate(_edgePrefab1, new Vector3(x * 10 + 5, 0, z * 10) + mazeOffset, Quaternion.Euler(0, 0, 0));
                        else
                            Instantiate(_edgePrefab1, new Vector3(x * 10 + 5, 0, z * 10) + mazeOffset, Quaternion.Euler(0, 180, 0));
                    }
                    else if (randomNumber == 2)
                    {
                        randomNumber2 = Random.Range(1, 3);
                        if (randomNumber2 == 1)
                            Instantiate(_edgePrefab2, new Vector3(x * 10 + 5, 0, z * 10) + mazeOffset, Quaternion.Euler(0, 0, 0));
                        else
                            Instantiate(_edgePrefab2, new Vector3(x * 10 + 5, 0, z * 10) + mazeOffset, Quaternion.Euler(0, 180, 0));
                    }
                    else if (randomNumber == 3)
                    {
                        randomNumber2 = Random.Range(1, 3);
                        if (randomNumber2 == 1)
                            Instantiate(_edgePrefab3, new Vector3(x * 10 + 5, 0, z * 10) + mazeOffset, Quaternion.Euler(0, 0, 0));
                        else
                            Instantiate(_edgePrefab3, new Vector3(x * 10 + 5, 0, z * 10) + mazeOffset, Quaternion.Euler(0, 180, 0));
                    }
                    else if (randomNumber == 4)
                    {
                        randomNumber2 = Random.Range(1, 3);
                        if (randomNumber2 == 1)
                            Instantiate(_edgePrefab4, new Vector3(x * 10 + 5, 0, z * 10) + mazeOffset, Quaternion.Euler(0, 0, 0));
                        else
                            Instantiate(_edgePrefab4, new Vector3(x * 10 + 5, 0, z * 10) + mazeOffset, Quaternion.Euler(0, 180, 0));
                    }

                    Instantiate(_pillarPrefab, new Vector3(x * 10, 2, z * 10) + mazeOffset, Quaternion.Euler(90, 0, 0));
                    lastRandomNumber = randomNumber;
                    countEdges++;
                }
            }
        }
    }

    Edge edgeV;
    Edge edgeH;

    /// <summary>
    /// Lays a floor tile for every cell, then builds every interior wall and records on it, through
    /// InitializeEdge, the two cells it separates; those walls fill edgesV and edgesH for
    /// GenerateMaze.
    /// </summary>
    void generateInsideWalls()
    {
        countEdges = 0;
        for (int z = 0; z < _mazeDepth; z++)
        {
            for (int x = 0; x < _mazeWidth; x++)
            {
                // 1 to 8, one per floor variant across both floor sets.
                randomNumber = Random.Range(1, 9);
                if (randomNumber == lastRandomNumber)
                {
                    while (randomNumber == lastRandomNumber)
                        randomNumber = Random.Range(1, 9);
                }
                // countEdges equals z * _mazeWidth + x here, so with an odd width such as 11 its
                // parity matches x + z and plain floors form a checkerboard; with an even width
                // they form alternate columns.
                if (countEdges % 2 != 0)
                {
                    Instantiate(_floorPrefab, new Vector3(x * 11, 0, z * 11) + mazeOffset, Quaternion.identity);
                }
                else if (randomNumber == 1)
                    Instantiate(_floorPrefab1, new Vector3(x * 11, 0, z * 11) + mazeOffset, Quaternion.identity);
                else if (randomNumber == 2)
                    Instantiate(_floorPrefab2, new Vector3(x * 11, 0, z * 11) + mazeOffset, Quaternion.identity);
                else if (randomNumber == 3)
                    Instantiate(_floorPrefab3, new Vector3(x * 11, 0, z * 11) + mazeOffset, Quaternion.identity);
                else if (randomNumber == 4)
                    Instantiate(_floorPrefab4, new Vector3(x * 11, 0, z * 11) + mazeOffset, Quaternion.identity);
                else if (randomNumber == 5)
                    Instantiate(_floorPrefab5, new Vector3(x * 11, 0, z * 11) + mazeOffset, Quaternion.identity);
                else if (randomNumber == 6)
                    Instantiate(_floorPrefab6, new Vector3(x * 11, 0, z * 11) + mazeOffset, Quaternion.identity);
                else if (randomNumber == 7)
                    Instantiate(_floorPrefab7, new Vector3(x * 11, 0, z * 11) + mazeOffset, Quaternion.identity);
                else if (randomNumber == 8)
                    Instantiate(_floorPrefab8, new Vector3(x * 11, 0, z * 11) + mazeOffset, Quaternion.identity);
                lastRandomNumber = randomNumber;
                countEdges++;
            }
        }
        countEdges = 0;
        // z runs 1 to _mazeDepth and the row used is z - 1, while x runs 1 to _mazeWidth - 1,
        // skipping the border columns; 11 by 11 gives 11 × 10 = 110 walls.
        for (int z = 1; z <= _mazeDepth; z += 1)
        {
            for (int x = 1; x < _mazeWidth; x += 1)
            {
                randomNumber = Random.Range(1, 5);
                if (randomNumber == lastRandomNumber)
                {
                    while (randomNumber == lastRandomNumber)
                        randomNumber = Random.Range(1, 5);
                }
                // randomNumber is always 1 to 4, so some branch always assigns edgeV before it is
                // used below.
                if (countEdges % 5 != 0)
                    edgeV = Instantiate(_edgePrefab, new Vector3(x * 10, 0, (z - 1) * 10 + 5) + mazeOffset, Quaternion.Euler(0, 90, 0));
                else if (randomNumber == 1)
                {
                    randomNumber2 = Random.Range(1, 3);
                    if (randomNumber2 == 1)
                        edgeV = Instantiate(_edgePrefab1, new Vector3(x * 10, 0, (z - 1) * 10 + 5) + mazeOffset, Quaternion.Euler(0, 90, 0));
                    else
                        edgeV = Instantiate(_edgePrefab1, new Vector3(x * 10, 0, (z - 1) * 10 + 5) + mazeOffset, Quaternion.Euler(0, 270, 0));
                }
                else if (randomNumber == 2)
                {
                    randomNumber2 = Random.Range(1, 3);
                    if (randomNumber2 == 1)
                        edgeV = Instantiate(_edgePrefab2, new Vector3(x * 10, 0, (z - 1) * 10 + 5) + mazeOffset, Quaternion.Euler(0, 90, 0));
                    else
                        edgeV = Instantiate(_edgePrefab2, new Vector3(x * 10, 0, (z - 1) * 10 + 5) + mazeOffset, Quaternion.Euler(0, 270, 0));
                }
                else if (randomNumber == 3)
                {
                    randomNumber2 = Random.Range(1, 3);
                    if (randomNumber2 == 1)
                        edgeV = Instantiate(_edgePrefab3, new Vector3(x * 10, 0, (z - 1) * 10 + 5) + mazeOffset, Quaternion.Euler(0, 90, 0));
                    else
                        edgeV = Instantiate(_edgePrefab3, new Vector3(x * 10, 0, (z - 1) * 10 + 5) + mazeOffset, Quaternion.Euler(0, 270, 0));
                }
                else if (randomNumber == 4)
                {
                    randomNumber2 = Random.Range(1, 3);
                    if (randomNumber2 == 1)
                        edgeV = Instantiate(_edgePrefab4, new Vector3(x * 10, 0, (z - 1) * 10 + 5) + mazeOffset, Quaternion.Euler(0, 90, 0));
                    else
                        edgeV = Instantiate(_edgePrefab4, new Vector3(x * 10, 0, (z - 1) * 10 + 5) + mazeOffset, Quaternion.Euler(0, 270, 0));

                }

                Instantiate(_pillarPrefab, new Vector3(x * 10, 2, (z - 1) * 10) + mazeOffset, Quaternion.Euler(90, 0, 0));

                // Joins the cell on the left with the cell on the right in row z - 1; with width
                // 11, z = 1 and x = 1 link cells 0 and 1, and z = 2, x = 10 link cells 20 and 21.
                edgeV.InitializeEdge((z - 1) * _mazeWidth + (x - 1), (z - 1) * _mazeWidth + x);
                edgesV.Add(edgeV);
                lastRandomNumber = randomNumber;
                countEdges++;
            }
        }

        countEdges = 0;
        // z runs 1 to _mazeDepth - 1 across all columns; 11 by 11 gives 10 × 11 = 110 walls. This
        // pass places no pillars.
        for (int z = 1; z < _mazeDepth; z += 1)
        {
            for (int x = 0; x < _mazeWidth; x++)
            {
                randomNumber = Random.Range(1, 5);
                if (randomNumber == lastRandomNumber)
                {
                    while (randomNumber == lastRandomNumber)
                        randomNumber = Random.Range(1, 5);
                }
                // Every fourth wall is decorated in this pass, not every fifth as in the others.
                if (countEdges % 4 != 0)
                    edgeH = Instantiate(_edgePrefab, new Vector3(x * 10 + 5, 0, z * 10) + mazeOffset, Quaternion.Euler(0, 0, 0));
                else if (randomNumber == 1)
                {
                    randomNumber2 = Random.Range(1, 3);
                    if (randomNumber2 == 1)
                        edgeH = Instantiate(_edgePrefab1, new Vector3(x * 10 + 5, 0, z * 10) + mazeOffset, Quaternion.Euler(0, 0, 0));
                    else
                        edgeH = Instantiate(_edgePrefab1, new Vector3(x * 10 + 5, 0, z * 10) + mazeOffset, Quaternion.Euler(0, 180, 0));
                }
                else if (randomNumber == 2)
                {
                    randomNumber2 = Random.Range(1, 3);
                    if (randomNumber2 == 1)
                        edgeH = Instantiate(_edgePrefab2, new Vector3(x * 10 + 5, 0, z * 10) + mazeOffset, Quaternion.Euler(0, 0, 0));
                    else
                        edgeH = Instantiate(_edgePrefab2, new Vector3(x * 10 + 5, 0, z * 10) + mazeOffset, Quaternion.Euler(0, 180, 0));
                }
                else if (randomNumber == 3)
                {
                    randomNumber2 = Random.Range(1, 3);
                    if (randomNumber2 == 1)
                        edgeH = Instantiate(_edgePrefab3, new Vector3(x * 10 + 5, 0, z * 10) + mazeOffset, Quaternion.Euler(0, 0, 0));
                    else
                        edgeH = Instantiate(_edgePrefab3, new Vector3(x * 10 + 5, 0, z * 10) + mazeOffset, Quaternion.Euler(0, 180, 0));
                }
                else if (randomNumber == 4)
                {
                    randomNumber2 = Random.Range(1, 3);
                    if (randomNumber2 == 1)
                        edgeH = Instantiate(_edgePrefab4, new Vector3(x * 10 + 5, 0, z * 10) + mazeOffset, Quaternion.Euler(0, 0, 0));
                    else
                        edgeH = Instantiate(_edgePrefab4, new Vector3(x * 10 + 5, 0, z * 10) + mazeOffset, Quaternion.Euler(0, 180, 0));
                }

                // Joins the cell in row z - 1 with the one in row z at the same column; with width
                // 11, z = 1 and x = 0 link cells 0 and 11.
                edgeH.InitializeEdge((z - 1) * _mazeWidth + x, z * _mazeWidth + x);
                edgesH.Add(edgeH);
                lastRandomNumber = randomNumber;
                countEdges++;
            }
        }
    }

    /// <summary>
    /// With both at zero a later generation builds an empty set array and places nothing;
    /// SpawnEntities divides by _mazeWidth, so it must be positive again before spawning.
    /// </summary>
    public static void ResetMazeParameters()
    {
        _mazeWidth = 0;
        _mazeDepth = 0;
    }

    /// <summary>
    /// Makes every cell its own set; must run before any find or merge and uses the dimensions
    /// current at call time.
    /// </summary>
    void InitializeSets()
    {
        sets = new int[_mazeWidth * _mazeDepth];
        for (int i = 0; i < _mazeWidth * _mazeDepth; i++)
        {
            sets[i] = i;
        }
    }

    /// <summary>
    /// Follows parent links until a cell is its own parent. Returns -1 for an index outside the
    /// array, so two out-of-range cells count as the same set and are never merged. There is no
    /// path compression, so a lookup walks the whole chain the merges built.
    /// </summary>
    int FindSetRepresentative(int cell)
    {
        if (cell < 0 || cell >= sets.Length)
        {
            return -1;
        }

        if (sets[cell] == cell)
        {
            return cell;
        }

        return FindSetRepresentative(sets[cell]);
    }

    /// <summary>
    /// Links root A under root B, so whole regions join; if sets[0] is 1 and cells 0 and 2 are
    /// merged, root 1 is pointed at 2 and cells 0, 1 and 2 all resolve to 2.
    /// </summary>
    void MergeSets(int cellA, int cellB)
    {
        int rootA = FindSetRepresentative(cellA);
        int rootB = FindSetRepresentative(cellB);

        if (rootA != rootB)
        {
            sets[rootA] = rootB;
        }
    }

    /// <summary>
    /// The test GenerateMaze applies before clearing a wall.
    /// </summary>
    bool AreInDifferentSets(int cellA, int cellB)
    {
        return FindSetRepresentative(cellA) != FindSetRepresentative(cellB);
    }


}
