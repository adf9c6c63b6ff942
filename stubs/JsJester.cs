// Stand-in for the chess engine, which this source does not hold: the menu sets its search depth.
public class JsJester
{
	public static int Js_maxDepth;
}
