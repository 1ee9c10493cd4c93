using UnityEngine;

/// <summary>
/// The state the scenes hand on to each other: the chosen pizza, the dress-up choices, the
/// topping count and the flags one script sets for another. One instance lives for the whole run.
/// </summary>
public class GameManager
{
    public static GameManager Instance { get; } = new GameManager();

    // slct_pizza: 1 wedding, 2 party, 3 birthday. i_s, i_c, i_p: the shirt, cap and trousers
    // worn. sitems: toppings placed; titms: the item the next tap places.
    public int slct_pizza, i_s, i_c, i_p, sitems, s_topng, titms;
    public bool o_t, o_t1, s_btn, c_btn, p_btn, topng, jwtr, flr;
    // Where a dragged piece was picked up, so a drop outside its zone puts it back.
    public Vector3 is_old_position;
}
