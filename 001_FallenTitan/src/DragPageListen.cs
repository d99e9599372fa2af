/*
 * Turns horizontal drags on a draggable panel into whole-page steps and moves a dot marker to the
 * current page. The parameterless Init lazily finds the panel, the optional UICenterOnChild and
 * the marker, and hooks the panel's drag-finished event. The public Init(pages, interval) sets the
 * page count and draws the dot row. OnDrag adds up drag deltas and, once scrollDistance is passed,
 * changes the page and calls DragFinish, which snaps the panel and then calls RefreshPage.
 */
using UnityEngine;


public class DragPageListen : MonoBehaviour {

    private UIDraggablePanel drp;
    private UICenterOnChild coc;
    private Transform target;
    private Transform dotPageTrans;

    private float pageInterval;          //几页，每个间隔的大小
    private int pages;                  //几页，currentPage为0是表示不能翻页
    private int currentPage;
    private float totalScroll;           //纪录具体滑动量
    private float dragTime;

    public float scrollDistance = 200f;

    void Start() {
        Init();
    }


    void OnDrag(Vector2 delta) {
        if(pages <= 0 || currentPage<= 0) {
            return;
        }
        totalScroll += delta.x;
        // A negative sum (dragging left) goes to the next page and a positive sum to the previous
        // one; at either end the sum is just cleared.
        if(Mathf.Abs(totalScroll) >= scrollDistance) {
            if(totalScroll < 0) {
                if(currentPage >= pages) {
                    totalScroll = 0;
                    return;
                }
                currentPage++;
            } else {
                if(currentPage <= 1) {
                    totalScroll = 0;
                    return;
                }
                currentPage--;
            }
            DragFinish();
        }
    }

    void DragFinish() {
        float distance = (currentPage - 1 ) * pageInterval;
        // Moves by the difference so the panel's x lands on -distance; for example page 3 with
        // interval 400 and the panel at -350 moves it by -450 to -800.
        drp.MoveRelative((-distance -target.localPosition.x ) * Vector3.right);
        drp.RestrictWithinBounds(false);
        RefreshPage();
    }

    void RefreshPage () {
        if(coc != null) {
            coc.Recenter();
        } 
        if(dotPageTrans != null) {
            dotPageTrans.localPosition = 15* (currentPage - 1) * Vector3.right;
        }
        totalScroll = 0;
    }

    void DrawPage() {
        Init();
        Transform dotParent = dotPageTrans.parent;
        if(pages <= 1) {
            dotParent.gameObject.SetActive(false);
            return;
        }
        if(currentPage == pages) {
            return;
        }
        int pageInterval = 15;
        
        dotParent.gameObject.SetActive(true);
        Transform pageNone = dotParent.Find("page_none");
        for(int i = currentPage ; i <= pages; i ++) {
            GameObject go = MathOperation.Clone(pageNone, i.ToString());
            go.transform.localPosition += pageInterval * (i - 1) * Vector3.right;
        }

        // 15/2 is integer division and gives 7, so with 4 pages the dots at 0, 15, 30 and 45 are
        // shifted left by 21.
        dotParent.localPosition += Vector3.left * (pageInterval/2 *(pages - 1));
    }

    public void Init(int pages, float pageInterval) {
        this.pages = pages;
        this.pageInterval = pageInterval;      
        if(pages > 0) {
            currentPage = 1;
        } else {
            currentPage = 0;
        }
        DrawPage();
    }

    void Init() {
        if(drp == null) {
            drp = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
            // With this hook the drag sum is cleared whenever the user lets go, so a partial drag
            // never carries over into the next one.
            drp.onDragFinished = RefreshPage;
            target = drp.transform;
        }
        if(coc == null) {
            coc = transform.GetComponent<UICenterOnChild>();
        }
        if(dotPageTrans == null) {
            dotPageTrans = target.parent.Find("page_tag/page_1");
        }
        totalScroll = 0;
    }
   
   
}
