CREATE OR REPLACE FUNCTION "Mst_Sp_GalleryCategory"(
    action text,
    activestatus int DEFAULT 0,
    displayorder int DEFAULT 0,
    gallerycategoryid int DEFAULT 0,
    gallerycategoryimages text DEFAULT '',
    gallerycategoryname text DEFAULT '',
    gallerycategorynameurl text DEFAULT '',
    updatedby text DEFAULT ''
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    IF action = 'SelectAllGalleryCategory' THEN
        OPEN c FOR SELECT * FROM "GalleryCategory"
            WHERE gallerycategoryname = '' OR strpos(lower("GalleryCategoryName"), lower(gallerycategoryname)) > 0
            ORDER BY "DisplayOrder", "GalleryCategoryID";
        RETURN NEXT c;
    ELSIF action = 'SelectAllGalleryCategoryForDD' THEN
        OPEN c FOR SELECT "GalleryCategoryID", "GalleryCategoryName" FROM "GalleryCategory" ORDER BY "GalleryCategoryName";
        RETURN NEXT c;
    ELSIF action = 'SelectGalleryCategoryByID' THEN
        OPEN c FOR SELECT * FROM "GalleryCategory" WHERE "GalleryCategoryID" = gallerycategoryid;
        RETURN NEXT c;
    ELSIF action = 'SaveNewGalleryCategory' THEN
        INSERT INTO "GalleryCategory" ("GalleryCategoryName", "GalleryCategoryNameURL", "GalleryCategoryImages",
            "DisplayOrder", "ActiveStatus")
        VALUES (gallerycategoryname, gallerycategorynameurl, gallerycategoryimages, displayorder, activestatus)
        RETURNING "GalleryCategoryID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateGalleryCategoryByID' THEN
        UPDATE "GalleryCategory" SET "GalleryCategoryName" = gallerycategoryname,
            "GalleryCategoryNameURL" = gallerycategorynameurl, "GalleryCategoryImages" = gallerycategoryimages,
            "DisplayOrder" = displayorder, "ActiveStatus" = activestatus
        WHERE "GalleryCategoryID" = gallerycategoryid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateGalleryCategoryDisplayOrder' THEN
        UPDATE "GalleryCategory" SET "DisplayOrder" = displayorder WHERE "GalleryCategoryID" = gallerycategoryid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeletGalleryCategoryByID' THEN
        DELETE FROM "GalleryCategory" WHERE "GalleryCategoryID" = gallerycategoryid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectMaxDisplayOrder' THEN
        OPEN c FOR SELECT COALESCE(MAX("DisplayOrder"), 0) FROM "GalleryCategory";
        RETURN NEXT c;
    ELSIF action = 'UpdateStatusInBulkByAdmin' THEN
        UPDATE "GalleryCategory" SET "ActiveStatus" = CASE WHEN "ActiveStatus" = 1 THEN 0 ELSE 1 END, "UpdatedBy" = updatedby
        WHERE "GalleryCategoryID" = ANY (string_to_array(gallerycategoryname, ',')::int[]);
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    END IF;
END
$$;
