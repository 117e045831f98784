// The start: does Unity's part.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Initializer fields are set before the constructor runs Awake and Start on active objects.
GameObject Make(string name, float y, bool active, params Component[] components) => new(name, new(0, y), active, components);
Text Label(string name) => Make(name, 0, true, new Text()).GetComponent<Text>();
void Show()
{
    Engine.Sweep();
    // Trimming drops the trailing space left when an object has no Text.
    System.Console.WriteLine(string.Concat(Engine.all.Where(g => g.active).Select(g => $"\n{g.name} {g.position.x:0.##} {g.position.y:0.##} {g.angle} {g.GetComponent<Text>()?.text}".TrimEnd())));
}

Engine.build = scene =>
{
    // Engine.Load calls this after clearing every object and timer; any name but Menu builds the
    // game.
    if (scene == "Menu") { Make("Menu", 0, true, new MenuController()); return; }
    Make("Player", -3, true, new Rigidbody2D(), new Collider2D(), new AssController { Speed = .1f, xlimit = 2.5f, touchSpeed = .1f });
    Make("Ground", -4, true, new Collider2D());
    Make("EnemyManager", 5, true, new EnemyManager { Enemy = Make("Enemy", 0, false, new Collider2D(), new Enemy { rotation = 5, dust = Make("Dust", 0, false) }), xposition = 2.5f, spawnRate = 1 });
    Make("GameManager", 0, true, new GameManager { scoreText = Label("Score"), currentScore = Label("Current"), highestScore = Label("Highest"), gameOverPanel = Make("GameOverPanel", 0, false) });
};
SceneManager.LoadScene("Menu");
Show();
while (System.Console.ReadLine()?.Split(' ') is { } word)
{
    // TryParse gives 0 for a non-number, so a bare wait runs no frames; wait 50 runs 50, one
    // second of Engine.time.
    float.TryParse(word[^1], out var value);
    if (word[0] == "key") Input.axis = value;
    else if (word[0] == "touch") (Input.button, Input.mousePosition) = (word.Length > 1, new(value, 0));
    else if (word[0] == "wait") for (; value-- > 0;) Engine.Frame();
    else if (word[0] == "hit") Engine.Scripts().OfType<Enemy>().FirstOrDefault()?.SendMessage("OnTriggerEnter2D", GameObject.Find(word[1]).GetComponent<Collider2D>());
    else Engine.Scripts().ForEach(m => m.SendMessage(word[0]));
    Show();
}
