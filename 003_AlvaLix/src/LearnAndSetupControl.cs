/*
 * Handles mouse input on an image box so that rectangular regions can be drawn, moved and
 * selected, with each kept region stored as an AOIObject in AOIList. MouseMove records the pointer
 * in guidePoint and paints a dark-green guide box sized like the last region or a stored crop.
 * During a left-drag for the very first box it also builds SelectionRegion from downPoint and
 * raises isDragDraw. MouseUp then acts by mode: in draw mode it sizes the box between minSizeX and
 * maxSizeX in steps of four, then ends a drag-draw or appends a region centered on the click; in
 * select mode it picks a region or writes back a moved one. The handlers share SelectionRegion,
 * the isDrawning/isSelect flags and downPoint, which this code reads but never sets.
 */
using Cyotek.Windows.Forms;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using AlvaLix.Common;
using IP_Installer.MultiLanguage;
using System.Linq;

namespace AlvaLix
{
    public partial class LearnAndSetupControl : UserControl
    {
        /// <summary>
        /// Finishes a mouse gesture on pictureBox1. It first may switch between draw and select
        /// mode depending on whether the release point lies inside an existing region. In draw mode
        /// it shapes SelectionRegion, then either returns early for a drag-draw or adds a new
        /// AOIObject and prepares the next preview box. In select mode it selects the clicked
        /// region or stores the moved or resized selection back into AOIList.
        /// </summary>
        private void pictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Only left-button releases go further; every later step assumes a left click.
            if (e.Button != MouseButtons.Left) //좌클릭이 아니면 return
                return;
            if (this.ImageimportTimeCheck()) //영상 import 전이면 return
                return;
            if (e.Button == MouseButtons.Right)    //마우스 우클릭이면 return
                return;
            if (!btn_AllDelete.Visible)     //selection 상태가 아니면 return
                return;

            // Every exit from here on, including the early returns and the Exit label path, sets
            // the cursor back to Cursors.Default.
            Cursor.Current = Cursors.WaitCursor;

            // bTrained is filled through the out parameter; once it is true the selection is
            // marked fixed-size, which makes the clamping block further down (guarded by
            // !isFixedSizeRec) skip its resizing.
            UInt64 nRet = wisedet_alg_istraied(_pAlg, out bTrained);

            if (bTrained)
                pictureBox1.isFixedSizeRec = true;

            // upPoint is kept in image coordinates so it can be compared with downPoint to find
            // the drag direction; a value of (0,0) is treated below as a release outside the
            // image.
            upPoint = pictureBox1.PointToImage(e.Location);
            isTemporary = false;

            objAtTmp = -1;

            Point pt1 = new Point(0, 0);
            pt1 = pictureBox1.PointToImage(e.Location);
            // posX and posY start as the release point and are later clamped so that a box
            // centered on them fits the view.
            int posX = pt1.X;
            int posY = pt1.Y;

            // RectangleF is a struct, so region is an independent copy; changes to it only reach
            // the picture box when it is assigned back to SelectionRegion.
            RectangleF region = pictureBox1.SelectionRegion;

            // Clearing the folder list selection here lets several regions be picked in the image
            // afterwards.
            foreach (ListViewItem item in lvPositive.SelectedItems) //learn and setup에서 클릭된 폴더 없앰(클릭돼있으면 다중선택 못함)
                item.Selected = false;

            bool isIn = false;

            // isIn becomes true if the release point lies inside any stored region; a point on
            // either axis equal to zero never counts as inside.
            for (int i = 0; i < AOIList.Count; i++)
            {
                if (posX != 0 && posY != 0 && pointInRect(posX, posY, AOIList[i].reg.X, AOIList[i].reg.Y, AOIList[i].reg.Width, AOIList[i].reg.Height)) //검정색, 파란색 사각형 그렸을 때
                {
                    isIn = true;
                }
            }

            if (isIn) //현재 사각형 안에 마우스 Down했으면 Selection모드로 자동으로 바뀜
            {
                if (isDrawning && !isSelect)
                    btn_Select_Click(sender, e);
            }
            else //현재 사각형 밖에 마우스 Down를 했고 이전 상태가 Draw Mode이면 Draw Mode로 바꿈(Move나 크기변경은 하여도 Selection에 머무름)
            {
                // The isChangeSizeOrMove check keeps the control in select mode after a move or
                // resize, even if the pointer ended outside every region.
                if (!isDrawning && isSelect && !pictureBox1.isChangeSizeOrMove)
                    btn_Drawing_Click(sender, e);
            }

            // Draw-mode path: shape the box, then either finish a drag-draw or record a new
            // region.
            if (isDrawning && !isSelect) //Draw Mode일 때
            {
                if (AOIList.Count == 0) //default object crop으로 초기화
                    ResetGetObjectCrop();

                // Only minSizeX is compared against both width and height, so the same minimum
                // applies on both axes.
                if (region.Width >= minSizeX && region.Height >= minSizeX) //minSizeX사이즈보다 클 때 마우스 UP
                {
                    // This shaping runs only while no region has been stored; sizeX and sizeY are
                    // fields, so their values also carry over to later calls.
                    if (AOIList.Count == 0) //패턴일 때
                    {
                        // Example with image width 640, minSizeX 32, maxSizeX 256: a box at X 600
                        // with width 300 runs past the edge, so sizeX = 640 - 600 = 40; at X 620
                        // sizeX would be 20, so X moves left by 12 to 608 and sizeX becomes 32.
                        if (region.Width > maxSizeX) //Width가 maxSize보다 큰 경우
                        {
                            if (region.X + region.Width > pictureBox1.Image.Width) //시작점이 이미지의 왼쪽에 있다면 이미지의 끝의 SizeX를 구함
                            {
                                sizeX = pictureBox1.Image.Width - (int)region.X;

                                if (sizeX < minSizeX)
                                {
                                    region.X -= minSizeX - sizeX;
                                    sizeX = minSizeX;
                                }

                                if (sizeX > maxSizeX)
                                {
                                    sizeX = maxSizeX;
                                }
                            }
                            else
                                sizeX = maxSizeX;
                        }
                        // Same width logic applied to the vertical axis, using the image height
                        // and region.Y.
                        if (region.Height > maxSizeX) //Height가 maxSize보다 큰 경우
                        {
                            if (region.Y + region.Height > pictureBox1.Image.Height) //시작점이 이미지의 왼쪽에 있다면 이미지의 끝의 SizeX를 구함
                            {
                                sizeY = pictureBox1.Image.Height - (int)region.Y;

                                if (sizeY < minSizeX)
                                {
                                    region.Y -= minSizeX - sizeY;
                                    sizeY = minSizeX;
                                }

                                if (sizeY > maxSizeX)
                                {
                                    sizeY = maxSizeX;
                                }
                            }
                            else
                                sizeY = maxSizeX;
                        }

                        // Since region.Width is at least minSizeX on this path, sizeX always ends
                        // between minSizeX and maxSizeX whenever minSizeX does not exceed
                        // maxSizeX; the same holds for sizeY.
                        if (region.Width <= maxSizeX && region.Width >= minSizeX) //최소, 최대 사이즈보다 작으면 sizeX를 region width로 수정
                            sizeX = (int)region.Width;
                        if (region.Height <= maxSizeX && region.Height >= minSizeX) //최소, 최대 사이즈보다 작으면 sizeX를 region height로 수정
                            sizeY = (int)region.Height;

                        //학습 후 그린다음 박스를 크게 그렸을 때
                        if (region.Width > maxSizeX || region.Height > maxSizeX)
                        {
                            if (!pictureBox1.isMouseHoldMove) //이동할 때는 정상 처리 되므로 안해줌
                            {
                                //downPoint 시작점으로 end를 예측함
                                int moveNextX = upPoint.X - downPoint.X;
                                int moveNextY = upPoint.Y - downPoint.Y;

                                //upPoint.X upPoint.Y가 0일 경우 이미지 밖으로 드래그 했을 때
                                if (upPoint.X == 0 && upPoint.Y == 0)
                                {
                                    // With no usable release point, the drag direction is inferred
                                    // from which side of downPoint the current selection starts
                                    // on.
                                    if (pictureBox1.SelectionRegion.X < downPoint.X)
                                        moveNextX = -1;
                                    else
                                        moveNextX = 1;

                                    if (pictureBox1.SelectionRegion.Y < downPoint.Y)
                                        moveNextY = -1;
                                    else
                                        moveNextY = 1;
                                }

                                //우상단으로 드래그 했을 때
                                if (moveNextX > 0 && moveNextY < 0)
                                {
                                    region.Y = downPoint.Y - sizeY;
                                }//좌하단으로 드래그 했을 때
                                else if (moveNextX < 0 && moveNextY > 0)
                                {
                                    region.X = downPoint.X - sizeX;
                                }//좌상단으로 드래그 했을 때
                                else if (moveNextX < 0 && moveNextY < 0)
                                {
                                    region.Y = downPoint.Y - sizeY;
                                    region.X = downPoint.X - sizeX;
                                }
                            }
                        }

                        // The shaped box is committed with the clamped sizeX and sizeY rather than
                        // the drawn size.
                        pictureBox1.SelectionRegion = new RectangleF(region.X, region.Y, sizeX, sizeY);
                    }
                }
                else //하나도 학습 안했을 때 마우스 UP
                {
                    // With regions already stored, a too-small release only clears isFirstRect and
                    // leaves SelectionRegion as it is.
                    if (AOIList.Count == 0)
                    {
                        // isFirstRect is set by MouseMove while the first box is dragged and after
                        // a default box is placed below.
                        if (isFirstRect)
                        {
                            // A narrow box is widened to minSizeX and keeps its height, capped at
                            // maxSizeX; if the height is also too small, the next two checks
                            // override this.
                            if (region.Width < minSizeX) //너비가 규정 사이즈보다 작을 때
                            {
                                if (region.Height > maxSizeX) 
                                    region.Height = maxSizeX;
                                
                                sizeX = minSizeX;
                                sizeY = (int)region.Height;
                            }
                            if (region.Height < minSizeX) //높이가 규정 사이즈보다 작을 때
                            {
                                if (region.Width > maxSizeX)
                                    region.Width = maxSizeX;

                                sizeX = (int)region.Width;
                                sizeY = minSizeX;
                            }
                            // Example with minSizeX 32: a plain click at (200,150) has width 0, so
                            // the box starts at (184,134) and is 32 by 32, centered on the click.
                            if (region.Width < minSizeX && region.Height < minSizeX) //둘 다 규정 사이즈보다 작을 때(그냥 마우스 다운 이벤트였을 경우)
                            {
                                if (region.Width == 0) //point Down과 마찬가지로 center에 point로 사각형 시작
                                {
                                    region.X = posX - minSizeX / 2;
                                    region.Y = posY - minSizeX / 2;
                                }

                                sizeX = minSizeX;
                                sizeY = minSizeX;
                            }

                            // isDragDraw was raised by MouseMove. Sizes are rounded up to a
                            // multiple of four, e.g. 30 becomes 32 and 33 becomes 36.
                            if (isDragDraw) //DragDraw 시 사각형 수정
                            {
                                while (sizeX % 4 != 0)
                                    sizeX++;
                                while (sizeY % 4 != 0)
                                    sizeY++;

                                // A box whose origin is negative on both axes is moved back to the
                                // drag start point.
                                if (region.X < 0 && region.Y < 0) //DragDraw로 이미지 밖을 드래그 했을 때 예외처리
                                {
                                    region.X = downPoint.X;
                                    region.Y = downPoint.Y;
                                }

                                // Pulls the box back so that its right and bottom edges stay
                                // within ViewSizePictureBox.
                                if (region.X + sizeX > pictureBox1.ViewSizePictureBox.Width) //DragDraw로 이미지 주변을 드래그 했을 때, 이미지 화면 안에 사각형이 위치하도록 예외처리
                                    region.X = pictureBox1.ViewSizePictureBox.Width - sizeX;
                                if (region.Y + sizeY > pictureBox1.ViewSizePictureBox.Height)
                                    region.Y = pictureBox1.ViewSizePictureBox.Height - sizeY;
                            }

                            pictureBox1.SelectionRegion = new RectangleF(region.X, region.Y, sizeX, sizeY);
                        }
                    }
                    else
                        isFirstRect = false;
                }
                //temporay 막기
                if (Math.Abs(posX - downPoint.X) > 120 || Math.Abs(posY - downPoint.Y) > 120)
                {
                    // A drag-draw that moved more than 120 pixels from downPoint on either axis
                    // ends here; the shaped box stays as the selection and nothing is added to
                    // AOIList.
                    if (isDragDraw)
                    {
                        isDragDraw = false;
                        goto Exit;
                    }
                }

                // A shorter drag-draw also ends without adding a region; the lone preview box is
                // made draggable only while the list is empty and the box is not empty.
                if(isDragDraw)
                {
                    if (AOIList.Count == 0 && !pictureBox1.SelectionRegion.IsEmpty)
                        pictureBox1.isMouseHoldMove = true;
                    else
                        pictureBox1.isMouseHoldMove = false;

                    pictureBox1.Refresh();
                    isDragDraw = false;

                    Cursor.Current = Cursors.Default;
                    return;
                }

                // Positive status (1) is the default; it is replaced below according to the
                // selection colour.
                int statusObjectTmp = 1;
                Rectangle rect;
                AOIObject userObjects;

                // For a new box, the click point is clamped so a box centered on it fits the view.
                // Example: defaultSizeX 64 and view width 640 with posX 620 gives 620 + 32 = 652,
                // so posX becomes 608.
                if (!pictureBox1.isChangeSizeOrMove)
                {
                    if (AOIList.Count == 0)
                    {
                        if (posX + defaultSizeX / 2 >= pictureBox1.ViewSizePictureBox.Width)
                            posX = pictureBox1.ViewSizePictureBox.Width - defaultSizeX / 2;
                        else if (posX - defaultSizeX / 2 < 0)
                            posX = defaultSizeX / 2;

                        if (posY + defaultSizeY / 2 >= pictureBox1.ViewSizePictureBox.Height)
                            posY = pictureBox1.ViewSizePictureBox.Height - defaultSizeY / 2;
                        else if (posY - defaultSizeY / 2 < 0)
                            posY = defaultSizeY / 2;
                    }
                    else
                    {
                        // With regions stored, the box size comes from the current selection, or
                        // from the first stored region when the selection has zero width or
                        // height.
                        int firstObjectWidth;
                        int firstObjectHeight;
                        if (pictureBox1.SelectionRegion.Width == 0)
                            firstObjectWidth = AOIList[0].reg.Width;
                        else
                            firstObjectWidth = (int)pictureBox1.SelectionRegion.Width;
                        if (pictureBox1.SelectionRegion.Height == 0)
                            firstObjectHeight = AOIList[0].reg.Height;
                        else
                            firstObjectHeight = (int)pictureBox1.SelectionRegion.Height;

                        if (posX + firstObjectWidth / 2 >= pictureBox1.ViewSizePictureBox.Width)
                            posX = pictureBox1.ViewSizePictureBox.Width - firstObjectWidth / 2;
                        else if (posX - firstObjectWidth / 2 < 0)
                            posX = firstObjectWidth / 2;

                        if (posY + firstObjectHeight / 2 >= pictureBox1.ViewSizePictureBox.Height)
                            posY = pictureBox1.ViewSizePictureBox.Height - firstObjectHeight / 2;
                        else if (posY - firstObjectHeight / 2 < 0)
                            posY = firstObjectHeight / 2;
                    }
                }
                else //이동 중일 때 화면에 벗어나면 원래 자리로 돌아옴
                {
                    // While moving, the region origin is used as the position; if that origin
                    // still lies in the current selection, the move ends here and no region is
                    // added.
                    posX = (int)region.X;
                    posY = (int)region.Y;

                    int zoomX = posX;
                    int zoomY = posY;
                    int x = (int)pictureBox1.SelectionRegion.X;
                    int y = (int)pictureBox1.SelectionRegion.Y;
                    int w = (int)pictureBox1.SelectionRegion.Width;
                    int h = (int)pictureBox1.SelectionRegion.Height;

                    if (pointInRect(zoomX, zoomY, x, y, w, h))
                    {
                        pictureBox1.isChangeSizeOrMove = false;
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                }

                // Example: a width of 62 is stepped up to 64.
                while (region.Width % 4 != 0) //defaultSizeX, Y로 region을 그렸을 경우 region width, height는 실수형이기 때문에 int형으로 바꾸어준뒤 %4연산을 하여 4의 배수로 바꾸어주기 위한 부분
                {
                    region.Width++;
                }

                while (region.Height % 4 != 0)
                {
                    region.Height++;
                }

                // Without a fixed size, a box with either side positive but under minSizeX becomes
                // minSizeX square. A box wider than maxSizeX gets width maxSizeX and, near the
                // bottom edge, its height is cut to the image bottom through the maxSizeY field.
                if (!pictureBox1.isFixedSizeRec)
                {
                    if ((region.Width > 0 && region.Width < minSizeX) || (region.Height > 0 && region.Height < minSizeX))
                        pictureBox1.SelectionRegion = new RectangleF(region.X, region.Y, minSizeX, minSizeX);
                    else if (region.Width > maxSizeX)
                    {
                        if (region.Y + maxSizeX > pictureBox1.Image.Height) //시작점이 이미지의 위쪽에 있다면 이미지의 끝의 SizeX를 구함
                        {
                            maxSizeY = pictureBox1.Image.Height - (int)region.Y;

                            pictureBox1.SelectionRegion = new RectangleF(region.X, region.Y, maxSizeX, maxSizeY);
                        }
                        else
                            pictureBox1.SelectionRegion = new RectangleF(region.X, region.Y, maxSizeX, region.Height);
                    }
                }

                // The final selection is read back and truncated to integer coordinates for
                // storage.
                region = pictureBox1.SelectionRegion;
                rect = new Rectangle((int)region.X, (int)region.Y, (int)region.Width, (int)region.Height);
                pictureBox1.Invalidate();

                // A position at or left of or above zero is treated as outside the image, and
                // nothing is stored.
                if (posX <= 0 || posY <= 0)
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }

                // isDuplicatePos compares posX and posY against the top-left corners of stored
                // regions, so the check only hits when they match exactly.
                if (isDuplicatePos(posX, posY))
                {
                    MessageBox.Show(MultilingualOperation.GetTransText("Duplicate position"));
                    Cursor.Current = Cursors.Default;
                    return;
                }

                userObjects = null;

                // The initial status flips with drawNega; for a stored region it is replaced just
                // below by the colour check.
                if (e.Button == MouseButtons.Left)
                    userObjects = new AOIObject(rect, false, ShapeType.RECTANGLE, (drawNega == true) ? -1 : 1, -1, -1);
                else
                    userObjects = new AOIObject(rect, false, ShapeType.RECTANGLE, (drawNega == true) ? 1 : -1, -1, -1);

                // A region is stored only when it has a positive size and no move or resize took
                // place. Its label is the third column of the first selected object entry, or "New
                // Object", which is also kept in labelLastObj.
                if (rect.Width > 0 && rect.Height > 0 && !pictureBox1.isChangeSizeOrMove)
                {
                    if (pictureBox1.SelectionColor == positiveColor)
                        statusObjectTmp = 1;
                    else
                        statusObjectTmp = -1;

                    if (userObjects != null)
                    {
                        string labelName;

                        if (lvObj.SelectedItems.Count > 0)
                            labelName = lvObj.SelectedItems[0].SubItems[2].Text;
                        else
                            labelName = "New Object";

                        userObjects.folderLabel = labelName;
                        labelLastObj = labelName;
                        userObjects.statusObject = statusObjectTmp;

                        AOIList.Add(userObjects);
                    }
                }

                // Once any region exists, later boxes keep a fixed size.
                if (AOIList.Count > 0)
                    pictureBox1.isFixedSizeRec = true;

                // Prepares the next preview box: with an empty list, a default-size box centered
                // on the click, or no box if both the click and the release were at (0,0).
                if (AOIList.Count < 1)
                {
                    if (!pictureBox1.isChangeSizeOrMove)
                    {
                        if (pt1.X == 0 && pt1.Y == 0 && upPoint.X == 0 && upPoint.Y == 0)
                            pictureBox1.SelectionRegion = new RectangleF();
                        else
                        {
                            pictureBox1.SelectionRegion = new RectangleF(posX - defaultSizeX / 2, posY - defaultSizeY / 2, defaultSizeX, defaultSizeY);
                            isFirstRect = true;
                        }
                    }
                }
                else
                {
                    // Otherwise the preview copies the size of the last stored region. Example: a
                    // 100 by 80 region in a 640 by 480 image clicked at (620,20) gives posX 590
                    // and posY 40, so the box is placed at (540,0).
                    int j = AOIList.Count - 1;

                    if(AOIList[j].reg.Width <= 0 || AOIList[j].reg.Height <= 0)
                        pictureBox1.SelectionRegion = new RectangleF(posX - defaultSizeX / 2, posY - defaultSizeY / 2, defaultSizeX, defaultSizeY);
                    else
                    {
                        if ((posX + AOIList[j].reg.Width / 2) > pictureBox1.Image.Width)
                            posX -= (posX + AOIList[j].reg.Width / 2) - pictureBox1.Image.Width;
                        if ((posX - AOIList[j].reg.Width / 2) < 0)
                            posX += AOIList[j].reg.Width / 2 - posX;
                        if ((posY + AOIList[j].reg.Height / 2) > pictureBox1.Image.Height)
                            posY -= (posY + AOIList[j].reg.Height / 2) - pictureBox1.Image.Height;
                        if ((posY - AOIList[j].reg.Height / 2) < 0)
                            posY += AOIList[j].reg.Height / 2 - posY;

                        var tmp_x = posX - AOIList[j].reg.Width / 2;
                        var tmp_y = posY - AOIList[j].reg.Height / 2;

                        if (tmp_x == 0 && tmp_y == 0 && upPoint.X == 0 && upPoint.Y == 0)
                            pictureBox1.SelectionRegion = new RectangleF();
                        else
                            pictureBox1.SelectionRegion = new RectangleF(tmp_x, tmp_y, AOIList[j].reg.Width, AOIList[j].reg.Height);
                    }
                }

                // The preview colour follows drawNega, so the next box shows which kind of region
                // it will become.
                if (!pictureBox1.isChangeSizeOrMove && e.Button == MouseButtons.Left)
                {
                    if (drawNega)
                        pictureBox1.SelectionColor = negativeColor;
                    else
                        pictureBox1.SelectionColor = positiveColor;
                }

            // Every draw-mode path, including the goto above, ends here: the single preview box
            // can be dragged only while no region is stored.
            Exit:
                if (AOIList.Count == 0 && !pictureBox1.SelectionRegion.IsEmpty)
                    pictureBox1.isMouseHoldMove = true;
                else
                    pictureBox1.isMouseHoldMove = false;

                pictureBox1.Refresh();
            }
            else if (isSelect && !isDrawning && e.Button == MouseButtons.Left) //left버튼을 클릭했을 때 Selection의 기능
            {
                if (AOIList.Count > 0)
                    pictureBox1.isFixedSizeRec = true;

                // Without Ctrl this selects only the first hit region; with Ctrl it toggles every
                // hit region and returns -1.
                objAt = ObjectsBeingSelected(posX, posY); //AOIList에서 해당 사각형이 몇번째인지 return

                if (objAt >= 0 && !pictureBox1.isChangeSizeOrMove)
                {
                    objAtTmp = objAt;

                    pictureBox1.Invalidate(); //이미지 다시 그리기

                    // Only the first selected region is shown as SelectionRegion, together with a
                    // colour that matches its status.
                    foreach (AOIObject eachRegion in AOIList) //Selection된 사각형에 SelectionRegion, SelectionColor를 할당하여 그려줌(사각형 중첩시를 대비, AOIList에 Selection된 사각형만 들어있어도 중요)
                    {
                        if (eachRegion.IsSelected) //Left버튼 클릭 후 Selection이 된 사각형은 SelctionRegion에 할당해줌
                        {
                            pictureBox1.SelectionRegion = new RectangleF(eachRegion.reg.X, eachRegion.reg.Y, eachRegion.reg.Width, eachRegion.reg.Height);

                            if (eachRegion.statusObject == 1)
                                pictureBox1.SelectionColor = positiveColor;
                            else
                                pictureBox1.SelectionColor = negativeColor;

                            break;
                        }

                    }
                }
                else if (pictureBox1.isCtrlKeyPress) //Left버튼 클릭 시 지정된 사각형을 벗어나면 클릭된 사각형 전부를 해제해줌
                    pictureBox1.SelectionRegion = System.Drawing.Rectangle.Empty;
                else if (pictureBox1.isChangeSizeOrMove) //사각형을 움직이거나 사이즈를 변경했으면 Rectangle을 새로 선언하여 이를 AOIList 갱신
                {


                    // The moved or resized selection is rounded up to multiples of four before it
                    // is stored, as new boxes are.
                    RectangleF tmpRegion = pictureBox1.SelectionRegion;

                    int tpmActivie = 1;
                    if (pictureBox1.SelectionColor == positiveColor)
                        tpmActivie = 1;
                    else
                        tpmActivie = -1;
     
                    while ((tmpRegion.Width) % 4 != 0)
                        (tmpRegion.Width)++;


                    while ((tmpRegion.Height) % 4 != 0)
                        (tmpRegion.Height)++;

                    Rectangle newRect = new Rectangle((int)(tmpRegion.X), (int)(tmpRegion.Y), (int)(tmpRegion.Width), (int)(tmpRegion.Height)); //Drag & Drop을 할때는 SelectionRegion을 바꾸어 줌으로 써 박스의 사이즈가 바뀌는데 이를 업데이트하기 위해 선언
                    AOIObject newAOIObject = new AOIObject(newRect, true, ShapeType.RECTANGLE, tpmActivie, -1, -1);

                    // Replacing the entry copies over the old status and label, so a move does not
                    // change what kind of region it is or which folder it belongs to.
                    if (objAtTmp > -1)
                    {
                        ObjectsDefaultState(); //IsSeleted변수 모두 해제(해당 사각형만 선택)
                        newAOIObject.statusObject = AOIList[objAtTmp].statusObject;
                        newAOIObject.indexObject = AOIList.Count;

                        newAOIObject.folderLabel = AOIList[objAtTmp].folderLabel; //폴더 업데이트 해줌

                        AOIList[objAtTmp] = newAOIObject; //update
                    }
                    // at names an entry to update in place; it is reset to -1 so the update
                    // applies only once.
                    if (at > -1)
                    {
                        ObjectsDefaultState(); //IsSeleted변수 모두 해제(해당 사각형만 선택)

                        AOIList[at].reg = newRect;
                        AOIList[at].IsSelected = true;

                        at = -1;
                    }
                }

                pictureBox1.Refresh();
            }
            else if (isSelect && !isDrawning && e.Button == MouseButtons.Right) //right 버튼을 클릭했을 때
            {
                if (AOIList.Count > 0)
                    pictureBox1.isFixedSizeRec = true;

                objAt = ObjectsBeingSelected(posX, posY); //AOIList에서 해당 사각형이 몇번째인지 return

                if (objAt >= 0 && !pictureBox1.isChangeSizeOrMove)
                {
                    objAtTmp = objAt;

                    pictureBox1.Invalidate(); //이미지 다시 그리기

                    foreach (AOIObject eachRegion in AOIList) //Selection된 사각형에 SelectionRegion, SelectionColor를 할당하여 그려줌(사각형 중첩시를 대비, AOIList에 Selection된 사각형만 들어있어도 중요)
                    {
                        if (eachRegion.IsSelected) //Left버튼 클릭 후 Selection이 된 사각형은 SelctionRegion에 할당해줌
                        {
                            while (eachRegion.reg.Width % 4 != 0)
                                (eachRegion.reg.Width)++;

                            while (eachRegion.reg.Height % 4 != 0)
                                (eachRegion.reg.Height)++;

                            pictureBox1.SelectionRegion = new RectangleF(eachRegion.reg.X, eachRegion.reg.Y, eachRegion.reg.Width, eachRegion.reg.Height);

                            if (eachRegion.statusObject == 1)
                                pictureBox1.SelectionColor = positiveColor;
                            else
                                pictureBox1.SelectionColor = negativeColor;

                            break;
                        }
                    }
                }
                else if (pictureBox1.isChangeSizeOrMove) //사각형을 움직이거나 사이즈를 변경했으면 Rectangle을 새로 선언하여 이를 AOIList 갱신
                {
                    RectangleF tmpRegion = pictureBox1.SelectionRegion;

                    int tpmActivie = 1;

                    if (pictureBox1.SelectionColor == positiveColor)
                        tpmActivie = 1;
                    else
                        tpmActivie = -1;

                    while ((tmpRegion.Width) % 4 != 0)
                        (tmpRegion.Width)++;


                    while ((tmpRegion.Height) % 4 != 0)
                        (tmpRegion.Height)++;

                    Rectangle newRect = new Rectangle((int)(tmpRegion.X), (int)(tmpRegion.Y), (int)(tmpRegion.Width), (int)(tmpRegion.Height)); //Drag & Drop을 할때는 SelectionRegion을 바꾸어 줌으로 써 박스의 사이즈가 바뀌는데 이를 업데이트하기 위해 선언
                    AOIObject newAOIObject = new AOIObject(newRect, true, ShapeType.RECTANGLE, tpmActivie, -1, -1);

                    if (objAtTmp > -1)
                    {
                        ObjectsDefaultState(); //IsSeleted변수 모두 해제(해당 사각형만 선택)
                        newAOIObject.statusObject = AOIList[objAtTmp].statusObject;
                        newAOIObject.indexObject = AOIList.Count;

                        newAOIObject.folderLabel = AOIList[objAtTmp].folderLabel; //폴더 업데이트 해줌

                        AOIList[objAtTmp] = newAOIObject; //update
                    }
                }

                if (objAt < 0)
                    pictureBox1.SelectionRegion = new RectangleF();

                pictureBox1.Refresh();
                btn_AllInsert_Click(sender, e);
            }

            // Cleared on every path that reaches here, so the next gesture starts without a
            // pending move or resize.
            pictureBox1.isChangeSizeOrMove = false;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Repaints the image once the pointer has stayed on the same point for five consecutive
        /// ticks while a guide box is shown. Nothing is done while the pause button reads the
        /// translated "Snapshot".
        /// </summary>
        private void MouseTimer_Tick(object sender, EventArgs e)
        {
            if (button_pause.Text == MultilingualOperation.GetTransText("Snapshot"))
                return;

            // Any movement since the last tick restarts the count and records the new point.
            if (guidePoint != guidePoint_back)
            {
                guide_cnt = 0;
                guidePoint_back = guidePoint;
            }
            else
            {
                guide_cnt++;
                // After five unchanged ticks the counter resets, so a resting pointer causes one
                // repaint every five ticks.
                if (guide_cnt >= 5)
                {
                    guide_cnt = 0;
                    if (guidePoint == guidePoint_back && isGuideRect == true)
                        pictureBox1.Refresh();
                }
            }
        }

        /// <summary>
        /// Draws the hover guide box and, during a left-drag for the first box, stretches
        /// SelectionRegion from downPoint to the pointer. The guide is only drawn while no button
        /// is held and isGuideRectUse is set.
        /// </summary>
        private void pictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.ImageimportTimeCheck()) //영상 import 전이면 return
                return;
            if (!btn_AllDelete.Visible) //selection 상태가 아니면 return
                return;
            if (button_pause.Text == MultilingualOperation.GetTransText("Snapshot"))
                return;

            Point pt1 = pictureBox1.PointToImage(e.Location);
            // guidePoint is the value MouseTimer_Tick watches to detect that the pointer has
            // stopped.
            guidePoint = pt1;

            int posX = pt1.X;
            int posY = pt1.Y;

            bool isIn = false;
            Graphics g;
            RectangleF guideRect = System.Drawing.RectangleF.Empty;

            if (isGuideRectUse && e.Button == MouseButtons.None)
            {
                // A guide is only shown once there is a size to copy: a fixed-size selection,
                // listed folders, stored regions or a pending first box.
                if (pictureBox1.isFixedSizeRec || lvPositive.Items.Count > 0 || AOIList.Count > 0 || isFirstRect)
                {
                    isGuideRect = true;
                    // The refresh erases the previous guide first; the new one is drawn straight
                    // onto the control, outside painting, so the next repaint removes it again.
                    pictureBox1.Refresh();

                    if (pt1.X > 0 && pt1.Y > 0) //연한 초록색 사각형 그리기
                    {
                        for (int i = 0; i < AOIList.Count; i++)
                        {
                            if (posX != 0 && posY != 0 && pointInRect(posX, posY, AOIList[i].reg.X, AOIList[i].reg.Y, AOIList[i].reg.Width, AOIList[i].reg.Height)) //검정색, 파란색 사각형 그렸을 때                                
                                isIn = true;
                        }

                        // A resize or move cursor counts as inside, so no guide is drawn over a
                        // box that is being handled.
                        if (Cursor.Current == Cursors.SizeNS || Cursor.Current == Cursors.SizeWE
                            || Cursor.Current == Cursors.SizeNESW || Cursor.Current == Cursors.SizeNWSE
                            || Cursor.Current == Cursors.SizeAll) //2,3 이벤트에서 호버 막기위함
                            isIn = true;

                        if (!isIn)
                        {
                            int guideRectWidthTmp = 0;
                            int guideRectHeightTmp = 0;

                            // Size sources in order: the last stored region, the saved crop size
                            // that HasObjectCrop loads into defaultSizeX and defaultSizeY, then a
                            // pending first box.
                            if (AOIList.Count > 0)
                            {
                                guideRectWidthTmp = AOIList[AOIList.Count - 1].reg.Width;
                                guideRectHeightTmp = AOIList[AOIList.Count - 1].reg.Height;
                            }
                            else if (lvPositive.Items.Count > 0 && HasObjectCrop())
                            {
                                guideRectWidthTmp = defaultSizeX;
                                guideRectHeightTmp = defaultSizeY;
                            }
                            else if (pictureBox1.SelectionRegion != RectangleF.Empty && isFirstRect)
                            {
                                guideRectWidthTmp = (int)(pictureBox1.SelectionRegion.Width);
                                guideRectHeightTmp = (int)(pictureBox1.SelectionRegion.Height);
                            }

                            if(guideRectWidthTmp > 0 && guideRectHeightTmp > 0)
                            {
                                // Same clamping as in MouseUp keeps the guide inside the image
                                // around the pointer.
                                if ((posX + guideRectWidthTmp / 2) > pictureBox1.Image.Width)
                                    posX -= (posX + guideRectWidthTmp / 2) - pictureBox1.Image.Width;
                                if ((posX - guideRectWidthTmp / 2) < 0)
                                    posX += guideRectWidthTmp / 2 - posX;
                                if ((posY + guideRectHeightTmp / 2) > pictureBox1.Image.Height)
                                    posY -= (posY + guideRectHeightTmp / 2) - pictureBox1.Image.Height;
                                if ((posY - guideRectHeightTmp / 2) < 0)
                                    posY += guideRectHeightTmp / 2 - posY;

                                var tmp_x = posX - guideRectWidthTmp / 2;
                                var tmp_y = posY - guideRectHeightTmp / 2;

                                guideRect = new Rectangle(tmp_x, tmp_y, guideRectWidthTmp, guideRectHeightTmp);

                                g = pictureBox1.CreateGraphics();
                                // The guide rectangle is in image coordinates; GetOffsetRectangle
                                // converts it before it is drawn on the control.
                                guideRect = pictureBox1.GetOffsetRectangle(guideRect);
                                g.DrawRectangle(new Pen(Color.DarkGreen, 2), guideRect.X, guideRect.Y, guideRect.Width, guideRect.Height);
                            }
                        }
                    }
                }
                else
                    isGuideRect = false;
            }
            else
                isGuideRect = false;

            // Everything below applies only while the left button is held.
            if (e.Button != MouseButtons.Left)
                return;

            Point mousePoint = pictureBox1.PointToImage(e.Location);
            // The drag end point is kept at 1 or more on both axes.
            if (mousePoint.X <= 0)
                mousePoint.X = 1;
            if (mousePoint.Y <= 0)
                mousePoint.Y = 1;

            EndPoint = mousePoint;
           
            // Free drag-drawing is only allowed for the first box, before learning and when no
            // crop size is stored for the current label.
            if (AOIList.Count == 0 && !pictureBox1.isMouseHoldMove && !isLearned && !HasObjectCrop())
            {
                int dx = mousePoint.X - downPoint.X;
                int dy = mousePoint.Y - downPoint.Y;

                // Each quadrant turns the drag into a positive-size rectangle. Example: down
                // (100,100) and pointer (60,140) give dx -40, dy 40 and the rectangle
                // (60,100,40,40). If dx or dy is zero, the selection stays unchanged.
                if (pictureBox1.IsPointInImage(e.Location.X, e.Location.Y))
                {
                    if (dx > 0 && dy > 0) //우하단 드래그
                        pictureBox1.SelectionRegion = new RectangleF(downPoint.X, downPoint.Y, Math.Abs(dx), Math.Abs(dy));
                    else if (dx > 0 && dy < 0) //우상단 드래그
                        pictureBox1.SelectionRegion = new RectangleF(downPoint.X, downPoint.Y + dy, Math.Abs(dx), Math.Abs(dy));
                    else if (dx < 0 && dy > 0) //좌하단 드래그
                        pictureBox1.SelectionRegion = new RectangleF(downPoint.X + dx, downPoint.Y, Math.Abs(dx), Math.Abs(dy));
                    else if (dx < 0 && dy < 0) //좌상단 드래그
                        pictureBox1.SelectionRegion = new RectangleF(downPoint.X + dx, downPoint.Y + dy, Math.Abs(dx), Math.Abs(dy));
                }

                isFirstRect = true;

                if (!pictureBox1.isChangeSizeOrMove)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        if (drawNega)
                            pictureBox1.SelectionColor = negativeColor;
                        else
                            pictureBox1.SelectionColor = positiveColor;
                    }
                    else
                    {
                        if (drawNega)
                            pictureBox1.SelectionColor = positiveColor;
                        else
                            pictureBox1.SelectionColor = negativeColor;
                    }
                }

                pictureBox1.Refresh();
                // isDragDraw tells MouseUp to finish this gesture as a drag-draw instead of
                // placing a centered box.
                isDragDraw = true;
            }
        }

        /// <summary>
        /// Looks for the label's JSON file under objectDirPath. If the last model entry holds a
        /// selected image, its crop size becomes defaultSizeX and defaultSizeY and the method
        /// returns true. An empty or null entry list recomputes minSizeX and maxSizeX from the
        /// image width and returns false. A missing file returns false and changes nothing.
        /// </summary>
        public bool HasObjectCrop()
        {
            // Reads the first selected item of the object list.
            // Falls back to "New Object" when no entry is selected, as MouseUp does.
            string labelName = lvObj.SelectedItems.Count > 0 ? lvObj.SelectedItems[0].SubItems[2].Text : "New Object";

            FileInfo jsonFile = new FileInfo(Path.Combine(objectDirPath, labelName, labelName + ".json"));
            if (jsonFile.Exists)
            {
                string json = File.ReadAllText(jsonFile.FullName);
                LearnData data = new LearnData();
                // PopulateObject fills a fresh LearnData, so fields missing from the JSON keep
                // their constructor defaults.
                JsonConvert.PopulateObject(json, data);

                if (data.ModelDatas != null)
                {
                    // Only the last model entry is checked; earlier crops are ignored.
                    int nextModelDatas = data.ModelDatas.Count - 1;
                    if (nextModelDatas >= 0)
                    {
                        if (data.ModelDatas[nextModelDatas].SeletImage != null)
                        {
                            defaultSizeX = data.ModelDatas[nextModelDatas].SeletImage.Crop.Width;
                            defaultSizeY = data.ModelDatas[nextModelDatas].SeletImage.Crop.Height;
                            return true;
                        }
                    }
                    else
                        determineObjectSize(pictureBox1.Image.Width, ref minSizeX, ref maxSizeX);
                }
                else
                    determineObjectSize(pictureBox1.Image.Width, ref minSizeX, ref maxSizeX);
            }
            return false;
        }

        /// <summary>
        /// Both edges count as inside: a region at X 10 with width 20 contains every x from 10 to
        /// 30.
        /// </summary>
        private bool pointInRect(int pX, int pY, int rX, int rY, int rW, int rH)
        {
            if (rX <= pX && pX <= rX + rW && rY <= pY && pY <= rY + rH)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Counts stored regions whose status is -1, 0 or 1 and whose width and height are
        /// positive; returns 0 for a null or empty list.
        /// </summary>
        private int validObjects()
        {
            int retCount = 0;

            if (AOIList == null || AOIList.Count == 0)
                return 0;
            else
            {
                foreach (AOIObject obj in AOIList)
                {
                    if ((obj.statusObject >= -1 && obj.statusObject <= 1) && obj.reg.Width > 0 && obj.reg.Height > 0)
                        retCount++;
                }

            }

            return retCount;
        }

        /// <summary>
        /// True only when a stored region's top-left corner equals (x, y) exactly; a null or empty
        /// list gives false.
        /// </summary>
        private bool isDuplicatePos(int x, int y)
        {
            if (AOIList == null || AOIList.Count == 0)
                return false;
            else
            {
                foreach (AOIObject obj in AOIList)
                {
                    if (obj.reg.X == x && obj.reg.Y == y)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Clears IsSelected on every stored region and does nothing for a null or empty list.
        /// </summary>
        private void ObjectsDefaultState()
        {
            if (AOIList == null || AOIList.Count == 0)
            {
                return;
            }
            else
            {
                foreach (AOIObject obj in AOIList)
                {
                    obj.IsSelected = false;
                }
            }
        }

        /// <summary>
        /// Returns the index of the first region containing the point and selects only that region.
        /// With Ctrl held, it toggles every region containing the point, keeps other selections,
        /// and always returns -1. A Ctrl click that hits nothing clears all selections.
        /// </summary>
        private int ObjectsBeingSelected(int x, int y)
        {
            if (AOIList == null || AOIList.Count == 0)
            {
                return -1;
            }
            else
            {
                if (!pictureBox1.isCtrlKeyPress)
                    ObjectsDefaultState();

                int i = 0;
                int nCount = AOIList.Count;
                bool Default = true;
                for (; i < nCount; i++)
                {
                    if (AOIList[i].reg.Width > 0 && AOIList[i].reg.Height > 0 && pointInRect(x, y, AOIList[i].reg.X, AOIList[i].reg.Y, AOIList[i].reg.Width, AOIList[i].reg.Height))
                    {
                        if (pictureBox1.isCtrlKeyPress)
                        {
                            Default = false;
                            AOIList[i].IsSelected = !AOIList[i].IsSelected;
                        }
                        else
                        {
                            AOIList[i].IsSelected = true;
                            return i;
                        }
                    }
                }

                if (pictureBox1.isCtrlKeyPress & Default)
                    ObjectsDefaultState();
            }

            return -1;
        }

        /// <summary>
        /// Switches to selection mode only if it is not already active, adds the downloaded box
        /// images to AOIList through AddSelectionObjectToAOList, and clears the on-screen
        /// selection.
        /// </summary>
        private void btn_Select_Click(object sender, EventArgs e)
        {
            if (!isSelect)
            {
                isSelect = true;
                isDrawning = false;

                SetButtonLayout();
                // 다운로드 받은 박스 영상을 AOIList에 일시적으로 추가하여 SDK를 통해 검출할때 사용
                AddSelectionObjectToAOList();
                pictureBox1.SelectionRegion = new RectangleF();
            }
        }

        /// <summary>
        /// Switches to draw mode only if it is not already active, clearing every region's selected
        /// state and the on-screen selection so no earlier pick carries over.
        /// </summary>
        private void btn_Drawing_Click(object sender, EventArgs e)
        {
            if (!isDrawning)
            {
                isDrawning = true;
                isSelect = false;

                ObjectsDefaultState();

                SetButtonLayout();

                pictureBox1.SelectionRegion = new RectangleF();
            }
        }

        /// <summary>
        /// Toggles between drawing negative and positive regions; the button's colours show the
        /// current choice, and the preview colour in MouseUp and MouseMove follows drawNega.
        /// </summary>
        private void button_nega_draw_Click(object sender, EventArgs e)
        {
            isFirstRect = false;    //color 변경 툴팁을 풀기위함
            drawNega = !drawNega;

            if (drawNega)
            {
                button_nega_draw.BackColor = SystemColors.ActiveBorder;
                button_nega_draw.ForeColor = Color.Red;
            }
            else
            {
                button_nega_draw.BackColor = SystemColors.Window;
                button_nega_draw.ForeColor = Color.Black;
            }

            isFirstRect = false;
        }
    }
}
