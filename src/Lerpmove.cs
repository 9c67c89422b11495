/*
 * Slides a UISprite's bottom anchor from its current offset to endPos after start is set.
 */
using UnityEngine;

public class Lerpmove : MonoBehaviour {

	public bool start;
	public bool inmove;
	
	public int startPos;
	public int endPos;
	public float result;
	public float speed;
	
	private float pointtime;
	private float mytime;
	
	public UISprite mysprite;
	// Use this for initialization
	void Start () {
	
		mysprite = GetComponent<UISprite>();
		startPos = 0;
	}
	
	// Update is called once per frame
	void Update () {
	if (start == true)
	{
		// The start offset is read when the move begins, not in Start, so each run begins from
		// where the sprite is at that moment.
		startPos = mysprite.bottomAnchor.absolute;
		pointtime = Time.time;
		inmove = true;
		start = false;
	}
	
	if (inmove)
	{
		mytime = Time.time - pointtime;
		
		move();
	}
	}
	
	void move()
	{
		// Mathf.Lerp clamps t at 1, so after 1/speed seconds result equals endPos exactly and the
		// move stops. With speed 2 that takes 0.5 s.
		result = Mathf.Lerp(startPos,endPos, mytime * speed);
		
		mysprite.bottomAnchor.Set(mysprite.bottomAnchor.relative , Mathf.Lerp(startPos,endPos, mytime * speed));
		
		if (result == endPos)
		{
			inmove = false;
		}
	}
}
