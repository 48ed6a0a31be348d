CREATE OR REPLACE FUNCTION "Mst_Sp_CustomerWishList"(
    action text,
    customerwishlistid int DEFAULT 0,
    customerid int DEFAULT 0,
    wishlisttype text DEFAULT '',
    wishlistid int DEFAULT 0
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    IF action = 'SaveNewProductOfWishlistCustomerIDWise' THEN
        -- an entry saved before is kept once: its ID comes back
        SELECT "CustomerWishListID" INTO n FROM "CustomerWishList"
        WHERE "CustomerID" = customerid AND "WishListType" = wishlisttype AND "WishListID" = wishlistid;
        IF n IS NULL THEN
            INSERT INTO "CustomerWishList" ("CustomerID", "WishListType", "WishListID")
            VALUES (customerid, wishlisttype, wishlistid) RETURNING "CustomerWishListID" INTO n;
        END IF;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeleteCustomerWishlistByWishListIDAndCustomerID' THEN
        DELETE FROM "CustomerWishList"
        WHERE "CustomerID" = customerid AND "WishListType" = wishlisttype AND "WishListID" = wishlistid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectCustomerWishlistByCustomerIDAndWishListID' THEN
        OPEN c FOR SELECT * FROM "CustomerWishList"
        WHERE "CustomerID" = customerid AND "WishListType" = wishlisttype AND "WishListID" = wishlistid;
        RETURN NEXT c;
    ELSIF action = 'SelectAllWishlistDataByCustomerID' THEN
        OPEN c FOR SELECT * FROM "CustomerWishList" WHERE "CustomerID" = customerid ORDER BY "CustomerWishListID" DESC;
        RETURN NEXT c;
    ELSIF action = 'AllWishlistRecordsandUserIntrest' THEN
        OPEN c FOR SELECT w.*, u."CustomerName" FROM "CustomerWishList" w
        LEFT JOIN "CustomerData" u ON u."CustomerID" = w."CustomerID"
        WHERE customerid = 0 OR w."CustomerID" = customerid
        ORDER BY w."CustomerWishListID" DESC;
        RETURN NEXT c;
    ELSIF action = 'DeleteCustomerWishlistByCustomerWishListIDForFrontEnd' THEN
        DELETE FROM "CustomerWishList" WHERE "CustomerWishListID" = customerwishlistid AND "CustomerID" = customerid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    END IF;
END
$$;
