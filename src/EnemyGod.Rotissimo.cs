/*
 * Runs a boss routine as a coroutine. An intro moves the enemy diagonally until it is near the top
 * right, then snaps it to the corner at (8, 4.5) and plays sixteen turns. Each turn first finishes
 * any slide begun on the turn before by polling the position until a corner is reached, then waits
 * three or four seconds. It then reads the pixel's rotation and lets enterMovementPhase choose a
 * move. enterMovementPhase may rotate the pixel itself, and it returns a code that the switch in
 * Rotissimo turns into a wait, a rotation or a slide; only the corner number and inMotion carry
 * over between turns.
 */
using UnityEngine;
using System.Collections;

public partial class EnemyGod : MonoBehaviour {
    public IEnumerator Rotissimo(Enemy e) {
        float turnCounter=0;
        int currentCorner=1; //1-4, top-right, bottom-right, bottom-left, top-left
        int currentPhase=0;
        float currentRotation=0;
        bool BeginMainPhase=false;
        // inMotion is set when a slide starts and is cleared only when the polling loop at the
        // start of the next turn snaps the enemy to a corner.
        bool inMotion=false;

        //INTRO PHASE
        e.setLinear(new Vector2(-1,-2), Vector2.zero);
        // The position is checked only every two seconds, so the enemy can pass the x<=9, y<=5
        // trigger by up to two seconds of travel before it is snapped back to (8, 4.5).
        while(!BeginMainPhase){

            if (e.box.globalPos.x<=9){
                if (e.box.globalPos.y<=5){
                    e.setLinear(Vector2.zero, Vector2.zero);
                    e.box.globalPos = new Vector3(8, 4.5f, 0);
                    BeginMainPhase=true;
                }
            }
            yield return new WaitForSeconds(2f);
        }

        //MAIN PHASE
        while(turnCounter<=15){
            // turnCounter rises at the top of a loop that tests <=15, so the turns run 1 through
            // 16, and turns 4, 8, 12 and 16 are the vulnerable ones.
            turnCounter+=1;
            //Movement on turn
            Debug.Log("Begin Turn:"+turnCounter);
            // This loop runs only after a slide began on the previous turn. Each pass checks all
            // four corner regions, and a region also matches past its corner: x 8.3, y -4.6 snaps
            // to (8, -4.5) and sets corner 2.
            while(inMotion){
                yield return new WaitForSeconds(0.1f);
                if(e.box.globalPos.x>=8){
                    if (e.box.globalPos.y>=4.5f){
                        e.setLinear(Vector2.zero, Vector2.zero);
                        e.box.globalPos = new Vector3(8, 4.5f, 0);
                        inMotion=false;
                        currentCorner=1;
                    }
                }
                if(e.box.globalPos.x>=8){
                    if (e.box.globalPos.y<=-4.5){
                        e.setLinear(Vector2.zero, Vector2.zero);
                        e.box.globalPos = new Vector3(8, -4.5f, 0);
                        inMotion=false;
                        currentCorner=2;
                    }
                }
                if(e.box.globalPos.x<=-8){
                    if (e.box.globalPos.y<=-4.5f){
                        e.setLinear(Vector2.zero, Vector2.zero);
                        e.box.globalPos = new Vector3(-8, -4.5f, 0);
                        inMotion=false;
                        currentCorner=3;
                    }
                }
                if(e.box.globalPos.x<=-8){
                    if (e.box.globalPos.y>=4.5f){
                        e.setLinear(Vector2.zero, Vector2.zero);
                        e.box.globalPos = new Vector3(-8, 4.5f, 0);
                        inMotion=false;
                        currentCorner=4;
                    }
                }
                yield return new WaitForSeconds(0.01f);
            }
            //every fourth turn waits a shorter time
            if (turnCounter%4==0){
                yield return new WaitForSeconds(3);
            }
            else {
                yield return new WaitForSeconds(4);
            }
            // The rotation is read before enterMovementPhase runs, so the value passed is the
            // facing before any rotation that method applies on vulnerable turns.
            currentRotation=e.p.getRotation();
            int movementPattern=enterMovementPhase(e, currentCorner, currentRotation, turnCounter);
            Debug.Log("MOVEMENT PATTERN IS "+movementPattern);
            // Code 1 only waits an extra second, and codes 2 and 3 rotate one step each way. Codes
            // 4 and 5 start a slide at speed 6 along one edge and set inMotion, while 66 or any
            // other value falls to default and does nothing this turn.
            switch (movementPattern){
                default:
                    break;
                case 1: //STAY
                    yield return new WaitForSeconds(1);
                    break;
                case 2: //90
                    e.p.rotate(true);
                    break;
                case 3: //270
                    e.p.rotate(false);
                    break;
                case 4: //Up-Down
                    // Top corners (1, 4) slide down and bottom corners (2, 3) slide up, toward the
                    // other corner on the same side: corner 1 at (8, 4.5) moves toward (8, -4.5)
                    // and arrives as corner 2.
                    if (currentCorner==1 || currentCorner==4){
                        e.setLinear(-Vector2.up*6, Vector2.zero);
                    }
                    if (currentCorner==2 || currentCorner==3){
                        e.setLinear(Vector2.up*6, Vector2.zero);
                    }
                    inMotion=true;
                    break;
                case 5: //Left-Right
                    // Left corners (3, 4) slide right and right corners (1, 2) slide left, so
                    // corner 4 arrives as corner 1.
                    if (currentCorner==3 || currentCorner==4){
                        e.setLinear(Vector2.right*6, Vector2.zero);
                    }
                    if (currentCorner==1 || currentCorner==2){
                        e.setLinear(-Vector2.right*6, Vector2.zero);
                    }
                    inMotion=true;
                    break;
            }
        }
        yield break;
    }
    /// <summary>
    /// Chooses the next move from the corner (1-4), the pixel's rotation in degrees and the turn
    /// number. On turns divisible by four it rotates the pixel here, zero to two steps depending on
    /// facing, and returns 1 so the caller only waits. On other turns it returns a random code from
    /// 2 to 5, and an unmatched corner or facing gives 66.
    /// </summary>
    public int enterMovementPhase(Enemy e, int corner, float rotation, float turnCount){
        //0-wait
        //90
        //270
        //U-D
        //L-R
        int a;
        bool vulnerable=false;
        Debug.Log("MOVEMENT CHECK"+corner+'-'+rotation);
        // Brings any angle into 0-360, negatives included: -90 becomes ((-90%360)+360)%360 = 270,
        // and 450 becomes 90.
        rotation=((rotation%360)+360)%360;
        // turnCount is a float, but Rotissimo passes whole turn numbers, so %4 is exact: turn 8 is
        // vulnerable and turn 9 is not.
        if (turnCount%4==0){
            vulnerable=true;
        }
        else{
            vulnerable=false;
        }
        Debug.Log("BOSS IS VULNERABLE"+vulnerable);
        //IF CORNER 1 = TOP RIGHT
        if(corner==1){
            // The rotation is brought into 0-359 above, so each facing matches exactly one
            // branch.
            if (rotation%360==0){ // Facing UP
                //Always rotate if counter time over four turns
                if (vulnerable==true){
                    e.p.rotate(true);e.p.rotate(true);
                    return a=1; //Stay for extended time
                }
                else{
                    // Unity's integer Random.Range leaves out the upper bound, so this yields 2,
                    // 3, 4 or 5: a rotation either way or a slide along either edge, never the
                    // plain wait.
                    return a=Random.Range(2,6);
                }
            }
            else if (rotation==90){//Facing RIGHT
                if (vulnerable==true){
                    e.p.rotate(true);
                    return a=1; //roatate 90 right 
                }
                else{
                    return a=Random.Range(2,6);
                }
            }
            else if (rotation==180){//Facing DOWN
                if (vulnerable==true){
                    // In each corner one facing gets no rotation on vulnerable turns: down at
                    // corner 1, right at corner 2, up at corner 3 and left at corner 4. The other
                    // facings get one or two rotate calls first.
                    return a=1; //empty
                }
                else{
                    return a=Random.Range(2,6);
                }
            }
            else if (rotation==270){//Facing LEFT
                if (vulnerable==true){
                    e.p.rotate(false);
                    return a=1; //rotate 90 left
                }
                else{
                    return a=Random.Range(2,6);
                }
            }
            // Reached only when the normalized rotation is not exactly 0, 90, 180 or 270 under
            // float comparison, for example 45; Rotissimo's switch ignores 66.
            return a=66;
        }
        //IF CORNER 2 = BOTTOM RIGHT
        if(corner==2){
            if (rotation%360==0){ // Facing UP
                //Always rotate if counter time over four turns
                if (vulnerable==true){
                    e.p.rotate(false);
                    return a=1; //rotate 90 left
                }
                else{
                    return a=Random.Range(2,6);
                }
            }
            else if (rotation==90){//Facing RIGHT
                if (vulnerable==true){
                    return a=1; //empty
                }
                else{
                    return a=Random.Range(2,6);
                }
            }
            else if (rotation==180){//Facing DOWN
                if (vulnerable==true){
                    e.p.rotate(true);
                    return a=1; //roatate 90 right 
                }
                else{
                    return a=Random.Range(2,6);
                }
            }
            else if (rotation==270){//Facing LEFT
                if (vulnerable==true){
                    e.p.rotate(false); e.p.rotate(false);
                    return a=1; //Stay for extended time
                }
                else{
                    return a=Random.Range(2,6);
                }
            }
            return a=66;
        }
        //IF CORNER 3 = BOTTOM LEFT
        if(corner==3){
            if (rotation%360==0){ // Facing UP
                 if (vulnerable==true){
                    return a=1; //empty
                }
                else{
                    return a=Random.Range(2,6);
                }
            }
            else if (rotation==90){//Facing RIGHT
                if (vulnerable==true){
                    e.p.rotate(true);
                    return a=1; //roatate 90 right 
                }
                else{
                    return a=Random.Range(2,6);
                }
            }
            else if (rotation==180){//Facing DOWN
                if (vulnerable==true){
                    e.p.rotate(true);e.p.rotate(true);
                    return a=1; //Stay for extended time
                }
                else{
                    return a=Random.Range(2,6);
                }
            }
            else if (rotation==270){//Facing LEFT
                if (vulnerable==true){
                    e.p.rotate(false);
                    return a=1; //rotate 90 left
                }
                else{
                    return a=Random.Range(2,6);
                }
            }
            return a=66;
        }
        //IF CORNER 4 = TOP LEFT
        if(corner==4){
            if (rotation%360==0){ // Facing UP
                //Always rotate if counter time over four turns
                if (vulnerable==true){
                    e.p.rotate(true);
                    return a=1; //roatate 90 right 
                }
                else{
                    return a=Random.Range(2,6);
                }
            }
            else if (rotation==90){//Facing RIGHT
                if (vulnerable==true){
                    e.p.rotate(false); e.p.rotate(false);
                    return a=1; //Rotate 180
                }
                else{
                    return a=Random.Range(2,6);
                }
            }
            else if (rotation==180){//Facing DOWN
                if (vulnerable==true){
                    e.p.rotate(false);
                    return a=1; //rotate 90 left
                }
                else{
                    return a=Random.Range(2,6);
                }
            }
            else if (rotation==270){//Facing LEFT
                if (vulnerable==true){
                    return a=1; //empty
                }
                else{
                    return a=Random.Range(2,6);
                }
            }
            return a=66;
        }
        // A corner outside 1-4 also returns 66.
        return a=66;  
    }
}
